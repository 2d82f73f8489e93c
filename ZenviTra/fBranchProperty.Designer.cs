namespace ZenviTra
{
    partial class fBranchProperty
    {
        private void InitializeComponentPart3()
        {
            this.cbSellPrintAsk.Items.AddRange(new object[] {
            "เวลาบันทึกรายการ ให้แสดง Dialog พิมพ์ ก่อนจะทำการพิมพ์ใบขาย",
            "เวลาบักทึกรายการ ไม่ต้องแสดง Dialog พิมพ์ และ ให้สั่งพิมพ์ใบขายทันที",
            "เวลาบันทึกรายการ ไม่ต้องแสดง Dialog พิมพ์ และ ไม่ต้องพิมพ์ใบขาย"});
            this.cbSellPrintAsk.Location = new System.Drawing.Point(336, 331);
            this.cbSellPrintAsk.Name = "cbSellPrintAsk";
            this.cbSellPrintAsk.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintAsk.TabIndex = 25;
            // 
            // cbSellAutoPressCashButton
            // 
            this.cbSellAutoPressCashButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellAutoPressCashButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellAutoPressCashButton.ForeColor = System.Drawing.Color.Brown;
            this.cbSellAutoPressCashButton.Items.AddRange(new object[] {
            "กดปุ่ม รับเงินสด ให้ให้อัตโนมัติ ในตอนบันทึกใบขาย",
            "ไม่ใช้งาน",
            "กดปุ่ม รับบัตรเงินสด ให้ให้อัตโนมัติ ในตอนบันทึกใบขาย [เฉพาะระบบบัตรเงินสดเท่านั" +
                "้น]"});
            this.cbSellAutoPressCashButton.Location = new System.Drawing.Point(336, 304);
            this.cbSellAutoPressCashButton.Name = "cbSellAutoPressCashButton";
            this.cbSellAutoPressCashButton.Size = new System.Drawing.Size(637, 24);
            this.cbSellAutoPressCashButton.TabIndex = 21;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label41.Location = new System.Drawing.Point(8, 304);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(322, 24);
            this.label41.TabIndex = 20;
            this.label41.Text = "&B. กดปุ่ม รับเงิน แบบอัตโนมัติ ในหน้าขาย";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellAutoReceiveCash
            // 
            this.cbSellAutoReceiveCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellAutoReceiveCash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellAutoReceiveCash.ForeColor = System.Drawing.Color.Brown;
            this.cbSellAutoReceiveCash.Items.AddRange(new object[] {
            "ใช้งาน (ใส่จำนวนเงินสดเท่ากับยอดที่ต้องเก็บเงินโดยอัตโนมัติ)",
            "ไม่ใช้งาน"});
            this.cbSellAutoReceiveCash.Location = new System.Drawing.Point(336, 277);
            this.cbSellAutoReceiveCash.Name = "cbSellAutoReceiveCash";
            this.cbSellAutoReceiveCash.Size = new System.Drawing.Size(637, 24);
            this.cbSellAutoReceiveCash.TabIndex = 19;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label40.Location = new System.Drawing.Point(8, 277);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(322, 24);
            this.label40.TabIndex = 18;
            this.label40.Text = "&A. ใส่จำนวนเงินสด ที่ได้รับจากการขาย อัตโนมัติ";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellChangeProductName
            // 
            this.cbSellChangeProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellChangeProductName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellChangeProductName.ForeColor = System.Drawing.Color.Brown;
            this.cbSellChangeProductName.Items.AddRange(new object[] {
            "ไม่ได้ (ไม่สามารถเปลี่ยนชื่อสินค้าเวลาขาย)",
            "ได้ (สามารถเปลี่ยนชื่อสินค้าเวลาขาย)"});
            this.cbSellChangeProductName.Location = new System.Drawing.Point(336, 223);
            this.cbSellChangeProductName.Name = "cbSellChangeProductName";
            this.cbSellChangeProductName.Size = new System.Drawing.Size(637, 24);
            this.cbSellChangeProductName.TabIndex = 15;
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label57.Location = new System.Drawing.Point(8, 223);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(322, 24);
            this.label57.TabIndex = 14;
            this.label57.Text = "&9. การเปลี่ยนชื่อสินค้าเวลาขาย";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellEnableDiscountCash
            // 
            this.cbSellEnableDiscountCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellEnableDiscountCash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellEnableDiscountCash.ForeColor = System.Drawing.Color.Brown;
            this.cbSellEnableDiscountCash.Items.AddRange(new object[] {
            "ไม่เปิด [มีผลในใบเสนอราคาด้วย]",
            "เปิด [มีผลในใบเสนอราคาด้วย]"});
            this.cbSellEnableDiscountCash.Location = new System.Drawing.Point(336, 196);
            this.cbSellEnableDiscountCash.Name = "cbSellEnableDiscountCash";
            this.cbSellEnableDiscountCash.Size = new System.Drawing.Size(637, 24);
            this.cbSellEnableDiscountCash.TabIndex = 13;
            // 
            // label53
            // 
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label53.Location = new System.Drawing.Point(8, 196);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(322, 24);
            this.label53.TabIndex = 12;
            this.label53.Text = "&8. เปิดใช้ส่วนลดเงินสดในรายการขายแต่ละบรรทัด";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellSumSameBarcode
            // 
            this.cbSellSumSameBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellSumSameBarcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellSumSameBarcode.ForeColor = System.Drawing.Color.Brown;
            this.cbSellSumSameBarcode.Items.AddRange(new object[] {
            "รวมจำนวนสินค้าถ้าหาก สินค้าที่ป้อน เหมือนกับรายการล่าสุด",
            "แยกบรรรายการขายมาเป็นบรรทัดใหม่ ถึงแม้ว่า สินค้าที่ป้อน จะเหมือนรายการล่าสุด",
            "รวมจำนวนสินค้าถ้าหาก สินค้าที่ป้อน เคยมีอยุ่ในรายการขายแล้ว"});
            this.cbSellSumSameBarcode.Location = new System.Drawing.Point(336, 250);
            this.cbSellSumSameBarcode.Name = "cbSellSumSameBarcode";
            this.cbSellSumSameBarcode.Size = new System.Drawing.Size(637, 24);
            this.cbSellSumSameBarcode.TabIndex = 17;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label46.Location = new System.Drawing.Point(8, 250);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(322, 24);
            this.label46.TabIndex = 16;
            this.label46.Text = "&0. วิธีการป้อนรหัสสินค้า, บาร์โค้ด, Hot Product เข้ารายการขาย";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellAutoExpire
            // 
            this.cbSellAutoExpire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellAutoExpire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellAutoExpire.ForeColor = System.Drawing.Color.Brown;
            this.cbSellAutoExpire.Items.AddRange(new object[] {
            "ใช้ [Auto] (เวลาขายโปรแกรมจะตัดสินค้าในคลังสินค้า ที่ใกล้หมดอายุออกก่อน โดยอัตโ" +
                "นมัติ)",
            "ไม่ใช้ [Manual] (เลือกวันหมดอายุของสินค้าเองในตอนขาย)"});
            this.cbSellAutoExpire.Location = new System.Drawing.Point(336, 115);
            this.cbSellAutoExpire.Name = "cbSellAutoExpire";
            this.cbSellAutoExpire.Size = new System.Drawing.Size(637, 24);
            this.cbSellAutoExpire.TabIndex = 9;
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label59.Location = new System.Drawing.Point(8, 115);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(322, 24);
            this.label59.TabIndex = 8;
            this.label59.Text = "&5. ตัดสินค้าที่ใกล้หมดอายุออกก่อนโดยอัตโนมัติ";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPriceType
            // 
            this.cbSellPriceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPriceType.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPriceType.Items.AddRange(new object[] {
            "ใช้ช่องราคาขายที่ผูกลูกค้า",
            "ราคาขาย 1",
            "ราคาขาย 2",
            "ราคาขาย 3",
            "ราคาขาย 4",
            "ราคาขาย 5"});
            this.cbSellPriceType.Location = new System.Drawing.Point(336, 169);
            this.cbSellPriceType.Name = "cbSellPriceType";
            this.cbSellPriceType.Size = new System.Drawing.Size(637, 24);
            this.cbSellPriceType.TabIndex = 11;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.Location = new System.Drawing.Point(8, 169);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(322, 24);
            this.label29.TabIndex = 10;
            this.label29.Text = "&7. ช่องราคาขาย เริ่มต้น";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellAutoInvoice
            // 
            this.cbSellAutoInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellAutoInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellAutoInvoice.ForeColor = System.Drawing.Color.Brown;
            this.cbSellAutoInvoice.Items.AddRange(new object[] {
            "ป้อนเลขที่บิลเอง",
            "สร้างเลขที่บิลแบบอัตโนมัติ จากค่าที่กำหนดไว้ (สามารถตั้งค่าได้ที่เมนู Data->Autoru" +
                "n Bill Number)"});
            this.cbSellAutoInvoice.Location = new System.Drawing.Point(336, 61);
            this.cbSellAutoInvoice.Name = "cbSellAutoInvoice";
            this.cbSellAutoInvoice.Size = new System.Drawing.Size(637, 24);
            this.cbSellAutoInvoice.TabIndex = 5;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label28.Location = new System.Drawing.Point(8, 61);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(322, 24);
            this.label28.TabIndex = 4;
            this.label28.Text = "&3. สร้างเลขที่ใบกำกับแบบอัตโนมัติ";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpSell2
            // 
            this.tpSell2.Controls.Add(this.label149);
            this.tpSell2.Controls.Add(this.cbSellMessageInputNotFoundType);
            this.tpSell2.Controls.Add(this.cbSellShowProductPicture);
            this.tpSell2.Controls.Add(this.label148);
            this.tpSell2.Controls.Add(this.cbSellSaveSellDeleteItem);
            this.tpSell2.Controls.Add(this.label144);
            this.tpSell2.Controls.Add(this.label13);
            this.tpSell2.Controls.Add(this.cbSellSaveConfirm);
            this.tpSell2.Controls.Add(this.cbSellCalculateLUnitInPMT);
            this.tpSell2.Controls.Add(this.label131);
            this.tpSell2.Controls.Add(this.cbSellUseLastSellPrice);
            this.tpSell2.Controls.Add(this.label129);
            this.tpSell2.Controls.Add(this.cbSellTotalPriceRounding);
            this.tpSell2.Controls.Add(this.label110);
            this.tpSell2.Controls.Add(this.cbSellAutoPressHotProductButton);
            this.tpSell2.Controls.Add(this.label109);
            this.tpSell2.Controls.Add(this.cbSellShowNumStock);
            this.tpSell2.Controls.Add(this.label98);
            this.tpSell2.Controls.Add(this.cbSellShowLastBuyPrice);
            this.tpSell2.Controls.Add(this.label71);
            this.tpSell2.Controls.Add(this.cbSellInputSalesAfterEdit);
            this.tpSell2.Controls.Add(this.label55);
            this.tpSell2.Controls.Add(this.cbSellSaveOfficerType);
            this.tpSell2.Controls.Add(this.label39);
            this.tpSell2.Controls.Add(this.cbSellWorkingTime);
            this.tpSell2.Controls.Add(this.label37);
            this.tpSell2.Controls.Add(this.cbSellDefaultPrintPaper);
            this.tpSell2.Controls.Add(this.label9);
            this.tpSell2.Controls.Add(this.cbSellDefaultPrintType);
            this.tpSell2.Controls.Add(this.label10);
            this.tpSell2.Location = new System.Drawing.Point(4, 25);
            this.tpSell2.Name = "tpSell2";
            this.tpSell2.Size = new System.Drawing.Size(986, 448);
            this.tpSell2.TabIndex = 7;
            this.tpSell2.Text = "ขาย 2";
            this.tpSell2.UseVisualStyleBackColor = true;
            // 
            // label149
            // 
            this.label149.BackColor = System.Drawing.Color.Transparent;
            this.label149.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label149.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label149.Location = new System.Drawing.Point(8, 251);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(322, 24);
            this.label149.TabIndex = 30;
            this.label149.Text = "&0. วิธีแสดงข้อความ ไม่พบข้อมูล ที่ป้อนใน Auto Input";
            this.label149.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellMessageInputNotFoundType
            // 
            this.cbSellMessageInputNotFoundType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellMessageInputNotFoundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellMessageInputNotFoundType.ForeColor = System.Drawing.Color.Brown;
            this.cbSellMessageInputNotFoundType.Items.AddRange(new object[] {
            "กด ESC เพื่อออกจากหน้าแสดงข้อความ",
            "กดปุ่ม Enter เพื่อออกจากหน้าแสดงข้อความ (ถ้าหาก Scan Barcode ในหน้านี้จะให้ข้อคว" +
                "ามหายไปก็จะไม่อยู่ในรายการขาย)"});
            this.cbSellMessageInputNotFoundType.Location = new System.Drawing.Point(336, 251);
            this.cbSellMessageInputNotFoundType.Name = "cbSellMessageInputNotFoundType";
            this.cbSellMessageInputNotFoundType.Size = new System.Drawing.Size(637, 24);
            this.cbSellMessageInputNotFoundType.TabIndex = 31;
            // 
            // cbSellShowProductPicture
            // 
            this.cbSellShowProductPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellShowProductPicture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellShowProductPicture.ForeColor = System.Drawing.Color.Brown;
            this.cbSellShowProductPicture.Items.AddRange(new object[] {
            "ไม่แสดง",
            "แสดง"});
            this.cbSellShowProductPicture.Location = new System.Drawing.Point(336, 223);
            this.cbSellShowProductPicture.Name = "cbSellShowProductPicture";
            this.cbSellShowProductPicture.Size = new System.Drawing.Size(637, 24);
            this.cbSellShowProductPicture.TabIndex = 29;
            // 
            // label148
            // 
            this.label148.BackColor = System.Drawing.Color.Transparent;
            this.label148.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label148.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label148.Location = new System.Drawing.Point(8, 223);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(322, 24);
            this.label148.TabIndex = 28;
            this.label148.Text = "&9. แสดงรูปภาพสินค้าในหน้าขาย";
            this.label148.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellSaveSellDeleteItem
            // 
            this.cbSellSaveSellDeleteItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellSaveSellDeleteItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellSaveSellDeleteItem.ForeColor = System.Drawing.Color.Brown;
            this.cbSellSaveSellDeleteItem.Items.AddRange(new object[] {
            "ไม่บันทึก",
            "บันทึก (โปรแกรมจะบันทึกการลบรายการในขณะที่อยู่หน้าขาย โดยสามารถดูข้อมูลการลบได" +
                "้ที่กลุ่มเมนู Report)"});
            this.cbSellSaveSellDeleteItem.Location = new System.Drawing.Point(336, 333);
            this.cbSellSaveSellDeleteItem.Name = "cbSellSaveSellDeleteItem";
            this.cbSellSaveSellDeleteItem.Size = new System.Drawing.Size(637, 24);
            this.cbSellSaveSellDeleteItem.TabIndex = 21;
            // 
            // label144
            // 
            this.label144.BackColor = System.Drawing.Color.Transparent;
            this.label144.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label144.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label144.Location = new System.Drawing.Point(8, 333);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(322, 24);
            this.label144.TabIndex = 20;
            this.label144.Text = "&D. บันทึกการลบรายการในขณะที่อยู่หน้าขาย";
            this.label144.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(8, 279);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(322, 24);
            this.label13.TabIndex = 16;
            this.label13.Text = "&A. แสดงข้อความยืนยันเวลากดปุ่มขายสินค้า";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellSaveConfirm
            // 
            this.cbSellSaveConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellSaveConfirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellSaveConfirm.ForeColor = System.Drawing.Color.Brown;
            this.cbSellSaveConfirm.Items.AddRange(new object[] {
            "แสดง ข้อความยืนกันการขายสินค้าหลังจากกดปุ่ม OK",
            "ไม่แสดง แสดงข้อความยืนกันการขายสินค้า หลังจากกดปุ่ม OK"});
            this.cbSellSaveConfirm.Location = new System.Drawing.Point(336, 279);
            this.cbSellSaveConfirm.Name = "cbSellSaveConfirm";
            this.cbSellSaveConfirm.Size = new System.Drawing.Size(637, 24);
            this.cbSellSaveConfirm.TabIndex = 17;
            // 
            // cbSellCalculateLUnitInPMT
            // 
            this.cbSellCalculateLUnitInPMT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellCalculateLUnitInPMT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellCalculateLUnitInPMT.ForeColor = System.Drawing.Color.Brown;
            this.cbSellCalculateLUnitInPMT.Items.AddRange(new object[] {
            "คำนวน (สินค้าที่ขายเป็นหน่วยใหญ่จะถูกแปลงให้เป็นหน่วยเล็ก แล้วนำมาคำนวนหาส่วนลดโ" +
                "ปรโมชั่น)",
            "ไม่คำนวน (สินค้าที่ขายเป็นหน่วยใหญ่ จะไม่นำมาคำนวนหาส่วนลดโปรโมชั่น)"});
            this.cbSellCalculateLUnitInPMT.Location = new System.Drawing.Point(336, 306);
            this.cbSellCalculateLUnitInPMT.Name = "cbSellCalculateLUnitInPMT";
            this.cbSellCalculateLUnitInPMT.Size = new System.Drawing.Size(637, 24);
            this.cbSellCalculateLUnitInPMT.TabIndex = 19;
            // 
            // label131
            // 
            this.label131.BackColor = System.Drawing.Color.Transparent;
            this.label131.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label131.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label131.Location = new System.Drawing.Point(8, 306);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(322, 24);
            this.label131.TabIndex = 18;
            this.label131.Text = "&B. คำนวนสินค้าที่ขายเป็นหน่วยใหญ่ ในระบบโปรโมชั่น";
            this.label131.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellUseLastSellPrice
            // 
            this.cbSellUseLastSellPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellUseLastSellPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellUseLastSellPrice.ForeColor = System.Drawing.Color.Brown;
            this.cbSellUseLastSellPrice.Items.AddRange(new object[] {
            "ไม่ใช้",
            "ใช้ (การใช้ราคาขายล่าสุด ไม่สามารถใช้ได้กับสินค้าชุด และ บริการ) [การใช้ราคาขายล่า" +
                "สุดอาจทำให้หน้าขายทำงานช้าลง]"});
            this.cbSellUseLastSellPrice.Location = new System.Drawing.Point(336, 115);
            this.cbSellUseLastSellPrice.Name = "cbSellUseLastSellPrice";
            this.cbSellUseLastSellPrice.Size = new System.Drawing.Size(637, 24);
            this.cbSellUseLastSellPrice.TabIndex = 9;
            // 
            // label129
            // 
            this.label129.BackColor = System.Drawing.Color.Transparent;
            this.label129.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label129.Location = new System.Drawing.Point(8, 115);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(322, 24);
            this.label129.TabIndex = 8;
            this.label129.Text = "&5. ใช้ราคาสินค้าที่เคยขายล่าสุด";
            this.label129.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellTotalPriceRounding
            // 
            this.cbSellTotalPriceRounding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellTotalPriceRounding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellTotalPriceRounding.ForeColor = System.Drawing.Color.Brown;
            this.cbSellTotalPriceRounding.Location = new System.Drawing.Point(336, 142);
            this.cbSellTotalPriceRounding.Name = "cbSellTotalPriceRounding";
            this.cbSellTotalPriceRounding.Size = new System.Drawing.Size(637, 24);
            this.cbSellTotalPriceRounding.TabIndex = 11;
            this.cbSellTotalPriceRounding.SelectedIndexChanged += new System.EventHandler(this.cbSellTotalPriceRounding_SelectedIndexChanged);
            // 
            // label110
            // 
            this.label110.BackColor = System.Drawing.Color.Transparent;
            this.label110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label110.Location = new System.Drawing.Point(8, 142);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(322, 24);
            this.label110.TabIndex = 10;
            this.label110.Text = "&6. ปัดเศษยอดรวมในหน้าขาย [โปรดระมัดระวังเวลาใช้งาน]";
            this.label110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellAutoPressHotProductButton
            // 
            this.cbSellAutoPressHotProductButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellAutoPressHotProductButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellAutoPressHotProductButton.ForeColor = System.Drawing.Color.Brown;
            this.cbSellAutoPressHotProductButton.Items.AddRange(new object[] {
            "ใช้งาน (ตอนเข้าหน้าขาย โปรแกรมจะกดปุ่ม Show Hot Product ให้อัตโนมัติ)",
            "ไม่ใช้งาน"});
            this.cbSellAutoPressHotProductButton.Location = new System.Drawing.Point(336, 88);
            this.cbSellAutoPressHotProductButton.Name = "cbSellAutoPressHotProductButton";
            this.cbSellAutoPressHotProductButton.Size = new System.Drawing.Size(637, 24);
            this.cbSellAutoPressHotProductButton.TabIndex = 7;
            // 
            // label109
            // 
            this.label109.BackColor = System.Drawing.Color.Transparent;
            this.label109.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label109.Location = new System.Drawing.Point(8, 88);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(322, 24);
            this.label109.TabIndex = 6;
            this.label109.Text = "&4. กดปุ่ม Show Hot Product โดยอัตโนมัติเมื่อเข้าหน้าขาย";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellShowNumStock
            // 
            this.cbSellShowNumStock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellShowNumStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellShowNumStock.ForeColor = System.Drawing.Color.Brown;
            this.cbSellShowNumStock.Items.AddRange(new object[] {
            "ไม่แสดง",
            "แสดง (ถ้าหากสินค้าใกล้หมดจะมีแถบสีส้มขึ้นที่จำนวน Stock) [การเตือนจะเตือนเฉพาะสิ" +
                "นค้าที่มีการตั้งเตือนไว้เท่านั้น]"});
            this.cbSellShowNumStock.Location = new System.Drawing.Point(336, 196);
            this.cbSellShowNumStock.Name = "cbSellShowNumStock";
            this.cbSellShowNumStock.Size = new System.Drawing.Size(637, 24);
            this.cbSellShowNumStock.TabIndex = 15;
            // 
            // label98
            // 
            this.label98.BackColor = System.Drawing.Color.Transparent;
            this.label98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label98.Location = new System.Drawing.Point(8, 196);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(322, 24);
            this.label98.TabIndex = 14;
            this.label98.Text = "&8. แสดงจำนวน Stock และเตือนสินค้าใกล้หมดในหน้าขาย";
            this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellShowLastBuyPrice
            // 
            this.cbSellShowLastBuyPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellShowLastBuyPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellShowLastBuyPrice.ForeColor = System.Drawing.Color.Brown;
            this.cbSellShowLastBuyPrice.Items.AddRange(new object[] {
            "ไม่แสดง ราคาซื้อล่าสุดไว้ในหน้าขาย",
            "แสดง (ในหน้าขายจะแสดงราคาซื้อล่าสุดไว้ที่ Column ด้านขวาสุด)"});
            this.cbSellShowLastBuyPrice.Location = new System.Drawing.Point(336, 169);
            this.cbSellShowLastBuyPrice.Name = "cbSellShowLastBuyPrice";
            this.cbSellShowLastBuyPrice.Size = new System.Drawing.Size(637, 24);
            this.cbSellShowLastBuyPrice.TabIndex = 13;
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.Color.Transparent;
            this.label71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label71.Location = new System.Drawing.Point(8, 169);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(322, 24);
            this.label71.TabIndex = 12;
            this.label71.Text = "&7. แสดงราคาซื้อล่าสุดในหน้าขาย";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellInputSalesAfterEdit
            // 
            this.cbSellInputSalesAfterEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellInputSalesAfterEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellInputSalesAfterEdit.ForeColor = System.Drawing.Color.Brown;
            this.cbSellInputSalesAfterEdit.Items.AddRange(new object[] {
            "เปลี่ยนไม่ได้ (จะไม่สามารถเปลี่ยนพนักงานขาย จากการแก้ไขใบขายได้)",
            "เปลี่ยนได้ (สามารถเปลี่ยนพนักงานขายได้จากการแก้ไขใบขาย)"});
            this.cbSellInputSalesAfterEdit.Location = new System.Drawing.Point(336, 61);
            this.cbSellInputSalesAfterEdit.Name = "cbSellInputSalesAfterEdit";
            this.cbSellInputSalesAfterEdit.Size = new System.Drawing.Size(637, 24);
            this.cbSellInputSalesAfterEdit.TabIndex = 5;
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label55.Location = new System.Drawing.Point(8, 61);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(322, 24);
            this.label55.TabIndex = 4;
            this.label55.Text = "&3. สามารถเปลี่ยนพนักงานขายเวลาแก้ไขใบขายได้";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellSaveOfficerType
            // 
            this.cbSellSaveOfficerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellSaveOfficerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellSaveOfficerType.ForeColor = System.Drawing.Color.Brown;
            this.cbSellSaveOfficerType.Items.AddRange(new object[] {
            "บันทึกพนักงานขาย ตาม Login (ใคร Login เข้าโปรแกรม คนนั้นก็เป็นคนขาย)",
            "ใส่ User name และ Password เวลาบันทึกรายการขายทุกครั้งเพื่อยืนยันพนักงานขาย",
            "ป้อน Barcode พนักงาน เวลาบันทึกรายการขายทุกครั้งเพื่อยืนยันพนักงานขาย",
            "เลือกพนักงานขายในหน้าขาย"});
            this.cbSellSaveOfficerType.Location = new System.Drawing.Point(336, 34);
            this.cbSellSaveOfficerType.Name = "cbSellSaveOfficerType";
            this.cbSellSaveOfficerType.Size = new System.Drawing.Size(637, 24);
            this.cbSellSaveOfficerType.TabIndex = 3;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label39.Location = new System.Drawing.Point(8, 34);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(322, 24);
            this.label39.TabIndex = 2;
            this.label39.Text = "&2. วิธีการบันทึก พนักงานขาย เวลาทำรายการขาย";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellWorkingTime
            // 
            this.cbSellWorkingTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellWorkingTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellWorkingTime.ForeColor = System.Drawing.Color.Brown;
            this.cbSellWorkingTime.Items.AddRange(new object[] {
            "ขายได้เลยโดยไม่ต้องเปิดกะ",
            "ต้องเปิดกะก่อนทำรายการขาย (มีผลต่อพนักงานทุกคน ยกเว้น Admin จะสามารถขายได้โดยไม" +
                "่เปิดกะ)"});
            this.cbSellWorkingTime.Location = new System.Drawing.Point(336, 7);
            this.cbSellWorkingTime.Name = "cbSellWorkingTime";
            this.cbSellWorkingTime.Size = new System.Drawing.Size(637, 24);
            this.cbSellWorkingTime.TabIndex = 1;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label37.Location = new System.Drawing.Point(8, 7);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(322, 24);
            this.label37.TabIndex = 0;
            this.label37.Text = "&1. กะพนักงาน กับการขาย";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellDefaultPrintPaper
            // 
            this.cbSellDefaultPrintPaper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellDefaultPrintPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellDefaultPrintPaper.ForeColor = System.Drawing.Color.Brown;
            this.cbSellDefaultPrintPaper.Items.AddRange(new object[] {
            "กระดาษขนาดเล็ก กว้าง 3 นิ้ว",
            "กระดาษขนาด 9 นิ้ว x 5.5 นิ้ว",
            "กระดาษขนาด 9 นิ้ว x 11 นิ้ว"});
            this.cbSellDefaultPrintPaper.Location = new System.Drawing.Point(336, 360);
            this.cbSellDefaultPrintPaper.Name = "cbSellDefaultPrintPaper";
            this.cbSellDefaultPrintPaper.Size = new System.Drawing.Size(637, 24);
            this.cbSellDefaultPrintPaper.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(8, 360);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(322, 24);
            this.label9.TabIndex = 22;
            this.label9.Text = "&E. เลือกขนาดกระดาษพิมพ์ใบขาย";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellDefaultPrintType
            // 
            this.cbSellDefaultPrintType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellDefaultPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellDefaultPrintType.ForeColor = System.Drawing.Color.Brown;
            this.cbSellDefaultPrintType.Items.AddRange(new object[] {
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของชั่วคราว",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของ",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น บิลเงินสด",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของ / ใบเสร็จรับเงิน",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบเสร็จรับเงิน / ใบกำกับภาษี",
            "พิมพ์ใบขายแบบ พิมพ์เฉพาะส่วนข้อมูล (กระดาษที่ทำบล๊อกมาแล้ว)",
            "พิมพ์ใบขายแบบ ใบกำกับภาษีเต็มรูปแบบ พิมพ์ทั้งหน้า",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบเสร็จรับเงิน / ใบกำกับภาษีอย่างย่อ",
            "พิมพ์ใบขายแบบย่อ กำหนดหัวกระดาษเอง [.........]",
            "พิมพ์ใบเบิกสินค้า"});
            this.cbSellDefaultPrintType.Location = new System.Drawing.Point(336, 387);
            this.cbSellDefaultPrintType.Name = "cbSellDefaultPrintType";
            this.cbSellDefaultPrintType.Size = new System.Drawing.Size(637, 24);
            this.cbSellDefaultPrintType.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(8, 387);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(322, 24);
            this.label10.TabIndex = 24;
            this.label10.Text = "&F. เลือกแบบพิมพ์ใบขาย";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpSell3
            // 
            this.tpSell3.Controls.Add(this.cbSellArrearDefaultPrintType);
            this.tpSell3.Controls.Add(this.label106);
            this.tpSell3.Controls.Add(this.cbSellPrintForm);
            this.tpSell3.Controls.Add(this.label90);
            this.tpSell3.Controls.Add(this.cbSellPrintSetType);
            this.tpSell3.Controls.Add(this.label58);
            this.tpSell3.Controls.Add(this.cbSellPrintBranchNumberBeforeInvoice);
            this.tpSell3.Controls.Add(this.label43);
            this.tpSell3.Controls.Add(this.cbSellPrintShopName);
            this.tpSell3.Controls.Add(this.label73);
            this.tpSell3.Controls.Add(this.cbSellPrintBranchName);
            this.tpSell3.Controls.Add(this.label54);
            this.tpSell3.Controls.Add(this.cbSellPrintShopAddress);
            this.tpSell3.Controls.Add(this.label74);
            this.tpSell3.Controls.Add(this.cbSellShortPagePrintTel);
            this.tpSell3.Controls.Add(this.label16);
            this.tpSell3.Controls.Add(this.cbSellPrintTaxID);
            this.tpSell3.Controls.Add(this.label64);
            this.tpSell3.Controls.Add(this.cbSellPrintTime);
            this.tpSell3.Controls.Add(this.label65);
            this.tpSell3.Controls.Add(this.cbSellPrintLogo);
            this.tpSell3.Controls.Add(this.label75);
            this.tpSell3.Controls.Add(this.cbSellPrintSerialNumber);
            this.tpSell3.Controls.Add(this.label45);
            this.tpSell3.Controls.Add(this.cbSellShortPagePrintRemainPay);
            this.tpSell3.Controls.Add(this.label12);
            this.tpSell3.Controls.Add(this.cbSellPrintBorder);
            this.tpSell3.Controls.Add(this.label51);
            this.tpSell3.Controls.Add(this.cbSellPrintDate);
            this.tpSell3.Controls.Add(this.label76);
            this.tpSell3.Location = new System.Drawing.Point(4, 25);
            this.tpSell3.Name = "tpSell3";
            this.tpSell3.Size = new System.Drawing.Size(986, 448);
            this.tpSell3.TabIndex = 9;
            this.tpSell3.Text = "ขาย 3";
            this.tpSell3.UseVisualStyleBackColor = true;
            // 
            // cbSellArrearDefaultPrintType
            // 
            this.cbSellArrearDefaultPrintType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellArrearDefaultPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellArrearDefaultPrintType.ForeColor = System.Drawing.Color.Brown;
            this.cbSellArrearDefaultPrintType.Items.AddRange(new object[] {
            "- ไม่กำหนด (ใช้แบบพิมพ์ใบขายที่เลือกไว้ตามปกติ) -",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของชั่วคราว",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของ",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น บิลเงินสด",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของ / ใบเสร็จรับเงิน",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบเสร็จรับเงิน / ใบกำกับภาษี",
            "พิมพ์ใบขายแบบ พิมพ์เฉพาะส่วนข้อมูล (กระดาษที่ทำบล๊อกมาแล้ว)",
            "พิมพ์ใบขายแบบใบกำกับภาษีเต็มรูปแบบ พิมพ์ทั้งหน้า",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบเสร็จรับเงิน / ใบกำกับภาษีอย่างย่อ",
            "พิมพ์ใบขายแบบย่อ กำหนดหัวกระดาษเอง [.........]",
            "พิมพ์ใบเบิกสินค้า"});
            this.cbSellArrearDefaultPrintType.Location = new System.Drawing.Point(336, 7);
            this.cbSellArrearDefaultPrintType.Name = "cbSellArrearDefaultPrintType";
            this.cbSellArrearDefaultPrintType.Size = new System.Drawing.Size(637, 24);
            this.cbSellArrearDefaultPrintType.TabIndex = 33;
            // 
            // label106
            // 
            this.label106.BackColor = System.Drawing.Color.Transparent;
            this.label106.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label106.Location = new System.Drawing.Point(8, 7);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(322, 24);
            this.label106.TabIndex = 32;
            this.label106.Text = "&1. แบบพิมพ์ใบขายที่มียอดค้างชำระ (มีผลเวลาพิมพ์ทีละ 1 รายการ)";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintForm
            // 
            this.cbSellPrintForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintForm.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintForm.Items.AddRange(new object[] {
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของชั่วคราว",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของ",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น บิลเงินสด",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของ / ใบเสร็จรับเงิน",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบเสร็จรับเงิน / ใบกำกับภาษี",
            "พิมพ์ใบขายแบบ พิมพ์เฉพาะส่วนข้อมูล (กระดาษที่ทำบล๊อกมาแล้ว)",
            "พิมพ์ใบขายแบบใบกำกับภาษีเต็มรูปแบบ พิมพ์ทั้งหน้า",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบเสร็จรับเงิน / ใบกำกับภาษีอย่างย่อ",
            "พิมพ์ใบขายแบบย่อ กำหนดหัวกระดาษเอง [.........]"});
            this.cbSellPrintForm.Location = new System.Drawing.Point(336, 35);
            this.cbSellPrintForm.Name = "cbSellPrintForm";
            this.cbSellPrintForm.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintForm.TabIndex = 31;
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label90.Location = new System.Drawing.Point(8, 35);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(322, 24);
            this.label90.TabIndex = 30;
            this.label90.Text = "&2. เลือกแบบพิมพ์ใบขายที่ใช้กับกระดาษที่ทำบล๊อกมาแล้ว";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintSetType
            // 
            this.cbSellPrintSetType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintSetType.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintSetType.Items.AddRange(new object[] {
            "พิมพ์สินค้าชุดแบบรวม",
            "พิมพ์สินค้าชุดแบบแยก แล้วระบุจำนวน",
            "พิมพ์สินค้าชุดแบบแยก แล้วระบุจำนวน กับ ราคา",
            "ไม่พิมพ์รายการสินค้าในชุด",
            "พิมพ์สินค้าชุดแบบแยก แต่ไม่ระบุ จำนวน กับ ราคา"});
            this.cbSellPrintSetType.Location = new System.Drawing.Point(336, 89);
            this.cbSellPrintSetType.Name = "cbSellPrintSetType";
            this.cbSellPrintSetType.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintSetType.TabIndex = 3;
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label58.Location = new System.Drawing.Point(8, 89);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(322, 24);
            this.label58.TabIndex = 2;
            this.label58.Text = "&4. รูปแบบ การพิมพ์สินค้าชุดในใบขาย";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintBranchNumberBeforeInvoice
            // 
            this.cbSellPrintBranchNumberBeforeInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintBranchNumberBeforeInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintBranchNumberBeforeInvoice.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintBranchNumberBeforeInvoice.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์ (เช่น สาขา 12 เลขที่บิลคือ 750000999 จะได้เป็น 12-750000999)"});
            this.cbSellPrintBranchNumberBeforeInvoice.Location = new System.Drawing.Point(336, 62);
            this.cbSellPrintBranchNumberBeforeInvoice.Name = "cbSellPrintBranchNumberBeforeInvoice";
            this.cbSellPrintBranchNumberBeforeInvoice.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintBranchNumberBeforeInvoice.TabIndex = 1;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label43.Location = new System.Drawing.Point(8, 62);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(322, 24);
            this.label43.TabIndex = 0;
            this.label43.Text = "&3. พิมพ์เลขที่สาขา ก่อนหน้าเลขที่บิล";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintShopName
            // 
            this.cbSellPrintShopName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintShopName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintShopName.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintShopName.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            this.cbSellPrintShopName.Location = new System.Drawing.Point(336, 116);
            this.cbSellPrintShopName.Name = "cbSellPrintShopName";
            this.cbSellPrintShopName.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintShopName.TabIndex = 5;
            // 
            // label73
            // 
            this.label73.BackColor = System.Drawing.Color.Transparent;
            this.label73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label73.Location = new System.Drawing.Point(8, 116);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(322, 24);
            this.label73.TabIndex = 4;
            this.label73.Text = "&5. พิมพ์ชื่อกิจการในใบขาย";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintBranchName
            // 
            this.cbSellPrintBranchName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintBranchName.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            this.cbSellPrintBranchName.Location = new System.Drawing.Point(336, 143);
            this.cbSellPrintBranchName.Name = "cbSellPrintBranchName";
            this.cbSellPrintBranchName.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintBranchName.TabIndex = 7;
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label54.Location = new System.Drawing.Point(8, 143);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(322, 24);
            this.label54.TabIndex = 6;
            this.label54.Text = "&6. พิมพ์ชื่อสาขาในใบขาย";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintShopAddress
            // 
            this.cbSellPrintShopAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintShopAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintShopAddress.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintShopAddress.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            this.cbSellPrintShopAddress.Location = new System.Drawing.Point(336, 170);
            this.cbSellPrintShopAddress.Name = "cbSellPrintShopAddress";
            this.cbSellPrintShopAddress.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintShopAddress.TabIndex = 9;
            // 
            // label74
            // 
            this.label74.BackColor = System.Drawing.Color.Transparent;
            this.label74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label74.Location = new System.Drawing.Point(8, 170);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(322, 24);
            this.label74.TabIndex = 8;
            this.label74.Text = "&7. พิมพ์ที่อยู่ร้านในใบขาย";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellShortPagePrintTel
            // 
            this.cbSellShortPagePrintTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellShortPagePrintTel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellShortPagePrintTel.ForeColor = System.Drawing.Color.Brown;
            this.cbSellShortPagePrintTel.Items.AddRange(new object[] {
            "พิมพ์ใบขายแบบย่อ แสดงเบอร์โทรศัพท์ด้วย",
            "พิมพ์ใบขายแบบย่อ ไม่ต้องแสดงเบอร์โทรศัพท์"});
            this.cbSellShortPagePrintTel.Location = new System.Drawing.Point(336, 197);
            this.cbSellShortPagePrintTel.Name = "cbSellShortPagePrintTel";
            this.cbSellShortPagePrintTel.Size = new System.Drawing.Size(637, 24);
            this.cbSellShortPagePrintTel.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Location = new System.Drawing.Point(8, 197);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(322, 24);
            this.label16.TabIndex = 10;
            this.label16.Text = "&8. พิมพ์เบอร์โทรศัพท์ร้านในใบขาย";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintTaxID
            // 
            this.cbSellPrintTaxID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintTaxID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintTaxID.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintTaxID.Items.AddRange(new object[] {
            "ไม่พิมพ์ เลขประจำตัวผู้เสียภาษี ในใบขาย",
            "พิมพ์ เลขประจำตัวผู้เสียภาษี ในใบขาย"});
            this.cbSellPrintTaxID.Location = new System.Drawing.Point(336, 224);
            this.cbSellPrintTaxID.Name = "cbSellPrintTaxID";
            this.cbSellPrintTaxID.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintTaxID.TabIndex = 13;
            // 
            // label64
            // 
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label64.Location = new System.Drawing.Point(8, 224);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(322, 24);
            this.label64.TabIndex = 12;
            this.label64.Text = "&9. พิมพ์เลขประจำตัวผู้เสียภาษีในใบขาย";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintTime
            // 
            this.cbSellPrintTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintTime.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintTime.Items.AddRange(new object[] {
            "ไม่พิมพ์ เวลาในใบขาย",
            "พิมพ์ เวลาในใบขาย"});
            this.cbSellPrintTime.Location = new System.Drawing.Point(336, 278);
            this.cbSellPrintTime.Name = "cbSellPrintTime";
            this.cbSellPrintTime.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintTime.TabIndex = 17;
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label65.Location = new System.Drawing.Point(8, 278);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(322, 24);
            this.label65.TabIndex = 16;
            this.label65.Text = "&A. พิมพ์เวลาในใบขาย";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintLogo
            // 
            this.cbSellPrintLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintLogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintLogo.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintLogo.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            this.cbSellPrintLogo.Location = new System.Drawing.Point(336, 385);
            this.cbSellPrintLogo.Name = "cbSellPrintLogo";
            this.cbSellPrintLogo.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintLogo.TabIndex = 25;
            // 
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label75.Location = new System.Drawing.Point(7, 385);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(323, 24);
            this.label75.TabIndex = 24;
            this.label75.Text = "&F. พิมพ์ Logo ในใบขาย";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellPrintSerialNumber
            // 
            this.cbSellPrintSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellPrintSerialNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPrintSerialNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbSellPrintSerialNumber.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            this.cbSellPrintSerialNumber.Location = new System.Drawing.Point(336, 304);
            this.cbSellPrintSerialNumber.Name = "cbSellPrintSerialNumber";
            this.cbSellPrintSerialNumber.Size = new System.Drawing.Size(637, 24);
            this.cbSellPrintSerialNumber.TabIndex = 19;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label45.Location = new System.Drawing.Point(7, 304);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(323, 24);
            this.label45.TabIndex = 18;
            this.label45.Text = "&B. พิมพ์ Serial Number ในใบขาย";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSellShortPagePrintRemainPay
            // 
            this.cbSellShortPagePrintRemainPay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSellShortPagePrintRemainPay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellShortPagePrintRemainPay.ForeColor = System.Drawing.Color.Brown;
            this.cbSellShortPagePrintRemainPay.Items.AddRange(new object[] {
            "พิมพ์ใบขายแบบย่อ แสดงยอดค้างชำระของลูกค้าด้วย",
            "พิมพ์ใบขายแบบย่อ ไม่ต้องแสดงยอดค้างชำระของลูกค้า"});
            this.cbSellShortPagePrintRemainPay.Location = new System.Drawing.Point(336, 331);
            this.cbSellShortPagePrintRemainPay.Name = "cbSellShortPagePrintRemainPay";
            this.cbSellShortPagePrintRemainPay.Size = new System.Drawing.Size(637, 24);
            this.cbSellShortPagePrintRemainPay.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(7, 331);
            this.label12.Name = "label12";
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fStock : Form
    {

        /// <summary>
        /// Copies the focused grid's clip text through tbCopy so it reaches the clipboard; if none
        /// of the three grids has focus, nothing is copied.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            if (dtGStock.Focused)
            {
                tbCopy.Text = dtGStock.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGMoreDetail.Focused)
            {
                tbCopy.Text = dtGMoreDetail.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGExpire.Focused)
            {
                tbCopy.Text = dtGExpire.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            if (dtGStock.Focused)
            {
                // The flag makes dtGStock_SelectionChanged skip its detail, expiry and picture
                // reloads while each row is added; it is cleared once all rows are selected.
                m_bOnSelectAllRows = true;
                dtGStock.SelectedItems.Clear();
                for (int iRow = 0; iRow < dtGStock.RowCount; iRow++)
                {
                    dtGStock.SelectedItems.Add(iRow);
                }
                m_bOnSelectAllRows = false;
            }
            else if (dtGMoreDetail.Focused)
            {
                dtGMoreDetail.SelectedItems.Clear();
                for (int iRow = 0; iRow < dtGMoreDetail.RowCount; iRow++)
                {
                    dtGMoreDetail.SelectedItems.Add(iRow);
                }
            }
            else if (dtGExpire.Focused)
            {
                dtGExpire.SelectedItems.Clear();
                for (int iRow = 0; iRow < dtGExpire.RowCount; iRow++)
                {
                    dtGExpire.SelectedItems.Add(iRow);
                }
            }
        }

        private void cbProductGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbBrand.Focus();
            }
        }

        private void dtGStock_SelectionChanged(object sender, EventArgs e)
        {
            // Reloads the three side panels for the new current row, except while select-all is
            // adding rows.
            if (!m_bOnSelectAllRows)
            {
                ViewMoreDetail();
                ShowStockExpire();
                ShowPicture();
            }
        }

        private void cbLimitSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter goes to the colour box when it is shown, otherwise to the name box on
                // tpCondition1.
                if (cbProductColor.Visible)
                {
                    cbProductColor.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = tpCondition1;
                    tbName.Focus();
                }
            }
        }

        private void btClearNegativeStock_Click(object sender, EventArgs e)
        {
            ClearNegativeStock();
        }

        /// <summary>
        /// Deletes every Stock row of BillType 5, the type that dtGMoreDetail_FormattingRow labels
        /// with its own text. There is no branch filter, so rows of all branches go.
        /// </summary>
        private void ClearNegativeStock()
        {
            // Each step runs only while bStatus is still true; the first failed step decides the
            // outcome.
            Boolean bStatus = true;
            string strMessage = "";

            if (bStatus)
            {
                // Three separate confirmations, each defaulting to No; any No stops before the
                // database is touched.
                if (MessageBox.Show("คุณต้องการเคลียร์สินค้าที่ติดลบใช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    bStatus = false;
                }
            }

            if (bStatus)
            {
                if (MessageBox.Show("การเคลียร์สินค้าที่ติดลบ จะเป็นการเคลียร์ข้อมูลสินค้าที่ติดลบอยู่ของทุกสาขา\n\nคุณกำลังต้องการที่จะเคลียร์สินค้าที่ติดลบ แน่ใจหรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    bStatus = false;
                }
            }

            if (bStatus)
            {
                if (MessageBox.Show("การเคลียร์สินค้าที่ติดลบ จะมีผลดังต่อไปนี้คือ\nบิลขายที่ถูกขายไปก่อนหน้านี้และทำให้สินค้าติดลบ จะไม่สามารถแก้ไขได้\nและจะไม่สามารถดูกำไรที่แท้จริงของบิลขายนั้นได้\n\nคุณยังคงต้องการที่จะ เคลียร์สินค้าที่ติดลบ แน่ใจหรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    bStatus = false;
                }
            }

            if (bStatus)
            {
                SqlConnection SConn = new SqlConnection(myClass.ConnectionString);
                SqlCommand SCommand = SConn.CreateCommand();
                SqlTransaction STran = null;

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                try
                {
                    SConn.Open();
                    // The delete runs inside a transaction, so it is either committed whole or not
                    // applied.
                    STran = SConn.BeginTransaction();
                    SCommand.Transaction = STran;

                    SCommand.CommandText = "DELETE FROM Stock WHERE BillType = 5";
                    SCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bStatus = false;
                    strMessage = ex.Message;
                }

                if (bStatus)
                {
                    STran.Commit();
                    STran = null;
                }
                else
                {
                    // STran is null when Open failed. A transaction disposed without Commit is
                    // rolled back, so a failed delete leaves Stock unchanged.
                    if (STran != null)
                    {
                        STran.Dispose();
                        STran = null;
                    }
                }
                SConn.Close();

                // The cursor is restored before the result box, so the message does not appear
                // under a wait cursor.
                this.Cursor = System.Windows.Forms.Cursors.Default;

                if (!bStatus)
                {
                    MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("โปรแกรมได้ทำการ เคลียร์ข้อมูลสินค้าที่ติดลบอยู่เรียบร้อยแล้ว", "Done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void btPrintBarcodeProduct_Click(object sender, EventArgs e)
        {
            fPrintBarcode f;
            DataRow drNew;
            Decimal dNumber;

            // An empty grid goes straight to the guide message without the confirmation.
            if (dtGStock.RowCount > 0)
            {
                if (MessageBox.Show("คุณต้องพิมพ์ Barcode Product ตามรายการที่ได้เลือกไว้ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    f = new fPrintBarcode();
                    dNumber = new Decimal();
                    f.myClass = myClass;
                    f.lLoginONumber = lLoginONumber;

                    for (int i = 0; i < dtGStock.SelectedItems.Count; i++)
                    {
                        // Only record rows of the selection are taken; group headers and total
                        // rows are skipped.
                        if (dtGStock.GetRow(dtGStock.SelectedItems[i].Position).RowType == Janus.Windows.GridEX.RowType.Record)
                        {
                            drNew = f.BarcodeDataSet.Tables["Barcode"].NewRow();
                            drNew["PN"] = Convert.ToInt32(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["PN"].Value);
                            drNew["ProductCode"] = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                            drNew["Barcode"] = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                            drNew["Name"] = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                            drNew["SN"] = "";
                            dNumber = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Number"].Value);

                            // Sets how many labels print: the stock quantity, at least 1 and cut
                            // to a whole number, e.g. 0 or -3 gives 1 and 2.7 gives 2.
                            if (dNumber < Decimal.One)
                            {
                                dNumber = Decimal.One;
                            }

                            drNew["Number"] = (Int64)(dNumber);
                            // Labels are counted in the small unit, so the small unit goes in
                            // LUnit with one small unit per large unit.
                            drNew["LUnit"] = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                            drNew["NumSPerLUnit"] = 1;
                            drNew["Price1"] = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price1"].Value);
                            drNew["Price2"] = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price2"].Value);
                            drNew["Price3"] = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price3"].Value);
                            drNew["Warranty"] = Convert.ToInt32(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Warranty"].Value);

                            // Comment and Location are copied only when set; otherwise the new row
                            // keeps its column default.
                            if (dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Comment"].Value != DBNull.Value)
                            {
                                drNew["Comment"] = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Comment"].Value).TrimEnd();
                            }
                            if (dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Location"].Value != DBNull.Value)
                            {
                                drNew["Location"] = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Location"].Value).TrimEnd();
                            }
                            f.BarcodeDataSet.Tables["Barcode"].Rows.Add(drNew);
                        }
                    }

                    // A selection holding no record rows ends in the same guide message as an
                    // empty grid.
                    if (f.BarcodeDataSet.Tables["Barcode"].Rows.Count > 0)
                    {
                        f.m_iMode = 1;
                        f.dtG01.AutoSizeColumns();
                        f.lbNumberItems.Text = f.dtG01.RowCount.ToString() + " รายการ";
                        f.CalTotalNumLabel();
                        f.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ Barcode Product\nก่อนกดปุ่ม Print Barcode Product!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ Barcode Product\nก่อนกดปุ่ม Print Barcode Product!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btEditSellPrice_Click(object sender, EventArgs e)
        {
            fProductAddEdit f;
            Boolean bStatus = true;
            string strMessage = "";


            if (bStatus)
            {
                // No current row, or later a non-record row, stops the edit without a message;
                // only the focus goes back to the grid.
                if (dtGStock.Row < 0)
                {
                    bStatus = false;
                }
            }

            if (bStatus)
            {
                // Exactly one selected row is required, since the edit dialog takes a single PN.
                if (dtGStock.SelectedItems.Count != 1)
                {
                    bStatus = false;
                    strMessage = "กรุณาเลือกรายการ สินค้าที่ต้องการ แก้ไขราคาขายเพียง 1 รายการ" + "\n" + "ก่อนกดปุ่ม " + btEditSellPrice.Text.Replace("&", "");
                }
            }

            if (bStatus)
            {
                if (dtGStock.GetRow(dtGStock.Row).RowType != Janus.Windows.GridEX.RowType.Record)
                {
                    bStatus = false;
                }
            }

            if (bStatus)
            {
                // A product priced by a price group gets an extra prompt (default Yes): the edit
                // changes its standard prices, not the group price shown. No stops silently.
                if (dtGStock.GetRow(dtGStock.Row).Cells["GroupPrice1"].Value != DBNull.Value)
                {
                    if (MessageBox.Show("ราคาขายของรายการสินค้าที่เลือก เป็นราคาขายตามกลุ่มราคาที่ตั้งไว้" + "\n"
                                       + "หากมีการแก้ไขราคาสินค้า จะเป็นการแก้ไขราคาราคาขายมาตราฐาน เท่านั้น" + "\n"
                                       + "ไม่เกี่ยวกับราคาที่แสดงอยู่ในหน้าจอตอนนี้" + "\n"
                                       + "แต่ถ้าหากต้องการแก้ไขราคาที่แสดงอยู่ในหน้าจอ" + "\n"
                                       + "สามารถแก้ไขในได้ในส่วนของ กลุ่มราคาขาย ในหน้า Product" + "\n"
                                       + "คุณต้องการแก้ไขข้อมูลสินค้าที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        bStatus = false;
                        strMessage = "";
                    }
                }
            }

            if (bStatus)
            {
                f = new fProductAddEdit();
                f.lLoginONumber = lLoginONumber;
                f.myClass = myClass;
                f.iMode = 2;
                f.lbPN.Text = Convert.ToInt32(dtGStock.GetRow(dtGStock.Row).Cells["PN"].Value).ToString();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The edited values are copied into the bound Stock row instead of reloading.
                    // RowIndex must be the row's index in StockDataSet "Stock", so the grid has to
                    // stay bound to that table.
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["Price1"] = Convert.ToDecimal(f.tbPrice1.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["Price2"] = Convert.ToDecimal(f.tbPrice2.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["Price3"] = Convert.ToDecimal(f.tbPrice3.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["Price4"] = Convert.ToDecimal(f.tbPrice4.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["Price5"] = Convert.ToDecimal(f.tbPrice5.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["MinPrice"] = Convert.ToDecimal(f.tbMinPrice.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["NumPrice2"] = Convert.ToDecimal(f.tbNumPrice2.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["NumPrice3"] = Convert.ToDecimal(f.tbNumPrice3.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["NumPrice4"] = Convert.ToDecimal(f.tbNumPrice4.Text);
                    StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["NumPrice5"] = Convert.ToDecimal(f.tbNumPrice5.Text);

                    // Index 0 of the volume list means no volume: VolumeID becomes null and the
                    // name empty.
                    if (f.cbProductVolume.SelectedIndex == 0)
                    {
                        StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["VolumeID"] = DBNull.Value;
                        StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["ProductVolumeName"] = "";
                    }
                    else
                    {
                        StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["VolumeID"] = Convert.ToInt32(f.cbProductVolume.SelectedValue);
                        StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.Row).RowIndex]["ProductVolumeName"] = f.cbProductVolume.Text;
                    }
                }
            }

            if (!bStatus)
            {
                if (strMessage != "")
                {
                    MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Focus goes back to the grid only when it has rows.
                if (dtGStock.RowCount > 0)
                {
                    dtGStock.Focus();
                }
            }
        }

        private void fStock_Shown(object sender, EventArgs e)
        {
            if (iMode == 0)
            {
                // With the expiry add-on in mode 0, the stock grid is narrowed to end 5 px left of
                // the expiry grid. Its item count is right-aligned to the new edge, and the sum
                // label stretches up to lbExpire.
                if (myClass.bCanUseProductExpire)
                {
                    lbExpire.Visible = true;
                    lbNumberItemsExpire.Visible = true;
                    dtGExpire.Visible = true;
                    dtGStock.Width = dtGExpire.Left - dtGStock.Left - 5;

                    lbNumberItems.Left = dtGStock.Right - lbNumberItems.Width;
                    lbSumDetail.Width = lbExpire.Left - lbSumDetail.Left;
                }
            }

            // Modes 4, 5 and 9 start on the grid; every other mode starts on the name box.
            if (iMode == 4 || iMode == 5 || iMode == 9)
            {
                dtGStock.Focus();
            }
            else
            {
                tbName.Focus();
            }
        }

        private void ChangeGridFormatMoreDetail()
        {
            Type dataType;

            foreach (DataColumn dc in MoreDetailDataSet.Tables["MoreDetail"].Columns)
            {
                dataType = dc.DataType;
                // Whole numbers are shown as N0 and right-aligned, decimals use myClass's
                // decimal-places format and dates show the time. Columns of other types keep the
                // grid's default.
                if (dataType == System.Type.GetType("System.Int16") || dataType == System.Type.GetType("System.Int32") || dataType == System.Type.GetType("System.Int64"))
                {
                    dtGMoreDetail.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGMoreDetail.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.Decimal"))
                {
                    dtGMoreDetail.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGMoreDetail.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.DateTime"))
                {
                    dtGMoreDetail.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGMoreDetail.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorMoreDetail()
        {
        }

        private void HideGridColumnMoreDetail()
        {
            // BranchNumberFrom is always hidden, while BranchNameFrom stays visible.
            dtGMoreDetail.RootTable.Columns["BranchNumberFrom"].Visible = false;

            // Without m_bCanViewCost, cost before VAT, VAT rate and cost after VAT are hidden;
            // without m_bCanViewNumStock, the quantity is hidden.
            if (!m_bCanViewCost)
            {
                dtGMoreDetail.RootTable.Columns["BuyPriceBV"].Visible = false;
                dtGMoreDetail.RootTable.Columns["PercentVat"].Visible = false;
                dtGMoreDetail.RootTable.Columns["BuyPriceAV"].Visible = false;
            }

            if (!m_bCanViewNumStock)
            {
                dtGMoreDetail.RootTable.Columns["Number"].Visible = false;
            }
        }

        private void ChangeColumnCaptionMoreDetail()
        {
            dtGMoreDetail.RootTable.Columns["BillType"].Caption = "ประเภทบิล";
            dtGMoreDetail.RootTable.Columns["BillNumber"].Caption = "Bill ID";
            dtGMoreDetail.RootTable.Columns["Invoice"].Caption = "เลขที่ใบกำกับ";
            dtGMoreDetail.RootTable.Columns["BranchNameFrom"].Caption = "โอนมาจากสาขา";
            dtGMoreDetail.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGMoreDetail.RootTable.Columns["BuyPriceBV"].Caption = "ทุน ก่อน Vat";
            dtGMoreDetail.RootTable.Columns["PercentVat"].Caption = "%VAT";
            dtGMoreDetail.RootTable.Columns["BuyPriceAV"].Caption = "ทุน หลัง Vat";
            dtGMoreDetail.RootTable.Columns["CanUseTime"].Caption = "วันที่สินค้าเข้าระบบ";
        }

        private void dtGMoreDetail_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                Int64 lBillType = 0;
                Decimal dNumber, dBuyPriceBV, dPercentVAT, dBuyPriceAV;

                // Bill types 0 to 8 get a text; any other value keeps its number in the cell.
                lBillType = Convert.ToInt32(e.Row.Cells["BillType"].Value);

                dNumber = Convert.ToDecimal(e.Row.Cells["Number"].Value);
                dBuyPriceBV = Convert.ToDecimal(e.Row.Cells["BuyPriceBV"].Value);
                dPercentVAT = Convert.ToDecimal(e.Row.Cells["PercentVAT"].Value);
                dBuyPriceAV = Convert.ToDecimal(e.Row.Cells["BuyPriceAV"].Value);

                if (lBillType == 0)
                {
                    e.Row.Cells["BillType"].Text = "ซื้อ";
                }
                else if (lBillType == 1)
                {
                    e.Row.Cells["BillType"].Text = "ฝากขาย";
                }
                else if (lBillType == 2)
                {
                    e.Row.Cells["BillType"].Text = "โอนต่างสาขา";
                }
                else if (lBillType == 3)
                {
                    e.Row.Cells["BillType"].Text = "รับคืนจากลูกค้า";
                }
                else if (lBillType == 4)
                {
                    e.Row.Cells["BillType"].Text = "รับคืนจากของเคลม";
                }
                else if (lBillType == 5)
                {
                    e.Row.Cells["BillType"].Text = "ขายแล้ว Stock ติดลบ";
                }
                else if (lBillType == 6)
                {
                    e.Row.Cells["BillType"].Text = "ปรับ Stock";
                }
                else if (lBillType == 7)
                {
                    e.Row.Cells["BillType"].Text = "รับจากลูกค้าที่เอามาเคลม";
                }
                else if (lBillType == 8)
                {
                    e.Row.Cells["BillType"].Text = "ผลิต";
                }

                // Zero values are drawn in ColorZeroFore and others in black; both branches set a
                // style so every cell gets a colour.
                if (dNumber == Decimal.Zero)
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = ColorZeroFore;
                    e.Row.Cells["Number"].FormatStyle = style;
                }
                else
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = Color.Black;
                    e.Row.Cells["Number"].FormatStyle = style;
                }

                if (dBuyPriceBV == Decimal.Zero)
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = ColorZeroFore;
                    e.Row.Cells["BuyPriceBV"].FormatStyle = style;
                }
                else
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = Color.Black;
                    e.Row.Cells["BuyPriceBV"].FormatStyle = style;
                }

                if (dPercentVAT == Decimal.Zero)
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = ColorZeroFore;
                    e.Row.Cells["PercentVat"].FormatStyle = style;
                }
                else
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = Color.Black;
                    e.Row.Cells["PercentVat"].FormatStyle = style;
                }

                if (dBuyPriceAV == Decimal.Zero)
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = ColorZeroFore;
                    e.Row.Cells["BuyPriceAV"].FormatStyle = style;
                }
                else
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = Color.Black;
                    e.Row.Cells["BuyPriceAV"].FormatStyle = style;
                }
            }
        }

        private void ChangeGridFormatStockExpire()
        {
            Type dataType;

            foreach (DataColumn dc in StockExpireDataSet.Tables["StockExpire"].Columns)
            {
                dataType = dc.DataType;
                if (dataType == System.Type.GetType("System.Int16") || dataType == System.Type.GetType("System.Int32") || dataType == System.Type.GetType("System.Int64"))
                {
                    dtGExpire.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGExpire.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.Decimal"))
                {
                    dtGExpire.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpire.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.DateTime"))
                {
                    // Expiry dates are shown without time, unlike the date-and-time format of the
                    // more-detail grid.
                    dtGExpire.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGExpire.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorStockExpire()
        {
        }

        private void HideGridColumnStockExpire()
        {

        }

        private void ChangeColumnCaptionStockExpire()
        {
            dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
            dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
        }

        private void tbName_Enter(object sender, EventArgs e)
        {
            tbName.SelectAll();
        }

        private void tbProductCode_Enter(object sender, EventArgs e)
        {
            tbProductCode.SelectAll();
        }

        private void tbProductCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // Enter moves on to the barcode box whatever CheckString decided about the character.
            if (e.KeyChar == '\r')
            {
                tbBarcode.Focus();
            }
        }

        private void tbBarcode_Enter(object sender, EventArgs e)
        {
            tbBarcode.SelectAll();
        }

        private void tbComment_Enter(object sender, EventArgs e)
        {
            tbComment.SelectAll();
        }

        private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbMainSupplier.Focus();
            }
        }

        private void ShowStockExpire()
        {
            Boolean bStatus = true;

            // Expiry rows load only for a current record row with the expiry add-on on; failing
            // any of these empties the expiry data. In modes other than 0 the previous data is
            // left as it is.
            if (dtGStock.Row < 0)
            {
                bStatus = false;
            }

            if (bStatus)
            {
                if (dtGStock.GetRow(dtGStock.Row).RowType != RowType.Record)
                {
                    bStatus = false;
                }
            }

            if (bStatus)
            {
                if (!myClass.bCanUseProductExpire)
                {
                    bStatus = false;
                }
            }

            if (bStatus)
            {
                if (iMode == 0)
                {
                    if (dtGStock.Row >= 0)
                    {
                        SqlConnection SConn = new SqlConnection(myClass.ConnectionString);
                        SqlCommand SCommand = SConn.CreateCommand();
                        SqlDataAdapter SDA;
                        Int64 lBranchNumber = 0;
                        Int64 lPN = 0;

                        lPN = Convert.ToInt32(dtGStock.GetRow(dtGStock.Row).Cells["PN"].Value);
                        lBranchNumber = Convert.ToInt32(dtGStock.GetRow(dtGStock.Row).Cells["BranchNumber"].Value);

                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        try
                        {
                            SConn.Open();
                            // Reads only the current row's product in that row's branch, earliest
                            // expiry first.
                            SCommand.CommandText = "SELECT StockExpire.Number,StockExpire.Expire,RTRIM(StockExpire.LotNumber) AS 'LotNumber' FROM StockExpire "
                                                 + " WHERE StockExpire.PN = @PN AND StockExpire.BranchNumber = @BranchNumber ORDER BY StockExpire.Expire ASC";
                            SCommand.Parameters.AddWithValue("@PN", lPN);
                            SCommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                            SDA = new SqlDataAdapter();
                            SDA.SelectCommand = SCommand;
                            // Clearing first keeps Fill from adding to the previous product's
                            // rows.
                            StockExpireDataSet.Clear();
                            SDA.Fill(StockExpireDataSet, "StockExpire");
                            SDA.Dispose();

                            dtGExpire.SetDataBinding(StockExpireDataSet, "StockExpire");
                            // RetrieveStructure rebuilds the columns on every load, so formats,
                            // colours, hidden columns and captions must be applied again after it.
                            dtGExpire.RetrieveStructure();

                            ChangeGridFormatStockExpire();
                            SetColumnColorStockExpire();
                            HideGridColumnStockExpire();

                            ChangeColumnCaptionStockExpire();

                            dtGExpire.AutoSizeColumns();
                            lbNumberItemsExpire.Text = StockExpireDataSet.Tables["StockExpire"].Rows.Count.ToString() + " รายการ";
                        }
                        catch (Exception ex)
                        {
                            // After an error the connection is still closed and the cursor
                            // restored.
                            MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        SConn.Close();

                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
            else
            {
                StockExpireDataSet.Clear();
            }
        }

        private void cbBrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbBranchName.Focus();
            }
        }

        private void dtGStock_GroupsChanged(object sender, GroupsChangedEventArgs e)
        {
            dtGStock.AutoSizeColumns();
            // Saves the layout whenever grouping changes, so the chosen grouping is restored next
            // time from m_strGridLayoutStockFileName.
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutStockFileName, dtGStock);
        }

        private void cbExpandGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (dtGStock.RowCount > 0)
            {
                if (cbExpandGroup.Checked)
                {
                    // GroupMode also sets how groups made later start; ExpandGroups and
                    // CollapseGroups apply it to the groups already there.
                    dtGStock.GroupMode = GroupMode.Expanded;
                    dtGStock.ExpandGroups();
                }
                else
                {
                    dtGStock.GroupMode = GroupMode.Collapsed;
                    dtGStock.CollapseGroups();
                }
                dtGStock.AutoSizeColumns();
            }
        }

        private void btGroupView_Click(object sender, EventArgs e)
        {
            // Replaces any grouping with a single ascending grouping on GroupName.
            dtGStock.RootTable.Groups.Clear();
            dtGStock.RootTable.Groups.Add(new GridEXGroup((dtGStock.RootTable.Columns["GroupName"]), Janus.Windows.GridEX.SortOrder.Ascending));
        }

        private void dtGStock_RowExpanded(object sender, RowActionEventArgs e)
        {
            dtGStock.AutoSizeColumns();
        }
    }
}

namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;

    public partial class fCNSupplierDetail : Form
    {
        /// <summary>
        /// Loads one credit note from the selected row and the database, deletes it, then reopens
        /// it in fCNSupplier in edit mode (m_iMode = 1) with the same ID and EditCount raised by
        /// one. Every failure sets flag to false and, where useful, a message in str6 that is shown
        /// once at the end.
        /// </summary>
        private void EditClick()
        {
            int num = 0;
            long num2 = 0L;
            long num3 = 0L;
            long num4 = 0L;
            long num5 = 0L;
            decimal num6 = 0M;
            string str = "";
            DateTime time = DateTime.Now;
            string str2 = "";
            long num7 = 0L;
            long num8 = 0L;
            string str3 = "";
            long num9 = 0L;
            DateTime time2 = DateTime.Now;
            int ordinal = 0;
            string str4 = "";
            long num10 = 0L;
            long num11 = 0L;
            string str5 = "";
            DateTime time3 = DateTime.Now;
            long num12 = 0L;
            decimal num13 = 0M;
            long num14 = 0L;
            bool flag = true;
            string str6 = "";
            long referType = 0L;
            // Editing needs exactly one selected row; zero or several rows stop here with a
            // message.
            if (flag && (this.dtGCNSupplier.SelectedItems.Count != 1))
            {
                flag = false;
                str6 = "กรุณาเลือกรายการที่ต้องการ แก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไข)";
            }
            if (flag)
            {
                // Row values are read as Int32 and widened to long, so an ID or number above
                // Int32.MaxValue would throw here.
                num4 = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["BranchNumber"].Value);
                num2 = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["ID"].Value);
                num7 = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["DocNumber"].Value);
                num8 = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["EditCount"].Value);
                str2 = Convert.ToString(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["SupplierName"].Value).TrimEnd(new char[0]);
                str = Convert.ToString(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["BillNumber"].Value).TrimEnd(new char[0]);
                // CTime is the original creation time; it is passed on as m_dtCreateTime so the
                // recreated note keeps it.
                time2 = Convert.ToDateTime(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["CTime"].Value);
                // Notes belonging to another branch are never edited here; only rows whose
                // BranchNumber matches the logged-in branch pass.
                if (num4 != this.myClass.BranchNumber)
                {
                    flag = false;
                    str6 = "ไม่สามารถแก้ไขรายการ ID = " + num2.ToString() + "\nDoc Number  = " + num7.ToString() + "\nผู้จำหน่าย = " + str2 + "\nInvoice No = " + str + " เพราะว่าเป็นใบลดหนี้ของสาขาอื่น !";
                }
            }
            // The first delete check runs before asking the user, so a note that cannot be deleted
            // is refused without a pointless confirmation.
            if (flag && !this.CheckCanDelete(num4, num2, out str5))
            {
                flag = false;
                str6 = "ไม่สามารถแก้ไขรายการ\nID = " + num2.ToString() + "\nDoc Number  = " + num7.ToString() + "\nผู้จำหน่าย = " + str2 + "\nInvoice No = " + str + "\nเนื่องจาก\n" + str5;
            }
            // The No button is the default, so pressing Enter cancels the edit. A cancel leaves
            // str6 empty, so no error box follows.
            if ((flag && (MessageBox.Show("คุณต้องการแก้ไขรายการ ลดหนี้ ที่ได้เลือกไว้\n(*** การแก้ไขต้องทำการแก้ไขจนเสร็จ\nหากทำการยกเลิกรายการระหว่างการแก้ไข หรือเกิดไฟดับ\nจะทำให้รายการลดหนี้ ของบิลที่ต้องการแก้ไขหายไปด้วย ***)\nคุณต้องการแก้ไขรายการซื้อใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)) && flag)
            {
                flag = false;
            }
            // The delete check runs again after the confirmation dialog because the user may take
            // a while to answer and the note's state can change meanwhile; the second result is
            // the one that gates the delete.
            if (flag && !this.CheckCanDelete(num4, num2, out str5))
            {
                flag = false;
                str6 = "ไม่สามารถแก้ไขรายการ\nID = " + num2.ToString() + "\nDoc Number  = " + num7.ToString() + "\nผู้จำหน่าย = " + str2 + "\nInvoice No = " + str + "\nเนื่องจาก\n" + str5;
            }
            if (flag)
            {
                SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = connection.CreateCommand();
                connection.Open();
                // Only notes whose Status is NULL are loaded. If none match, the loop never runs
                // and the form below opens with the grid values and zero defaults for everything
                // else.
                command.CommandText = "SELECT CNSupplier.ReferType,CNSupplier.SupplierNumber,RTRIM(CNSupplier.BillNumber) AS 'BillNumber',CNSupplier.VatType,CNSupplier.BuyNumber,Buy.DocNumber AS 'BuyDocNumber',RTRIM(Buy.BillNumber) AS 'BuyBillNumber',Buy.DateTime AS 'BuyDateTime',CNSupplier.CNType,CNSupplier.ReturnType,CNSupplier.DateTime,CNSupplier.PercentVat,CNSupplier.OldPrice,CNSupplier.CONumber,RTRIM(CNSupplier.Comment) AS 'Comment' FROM CNSupplier LEFT OUTER JOIN Buy ON CNSupplier.BuyNumber = Buy.BuyNumber  AND CNSupplier.BranchNumber = Buy.BranchNumber WHERE CNSupplier.BranchNumber=@BranchNumber AND CNSupplier.ID=@ID AND CNSupplier.Status IS NULL";
                command.Parameters.AddWithValue("@BranchNumber", num4);
                command.Parameters.AddWithValue("@ID", num2);
                SqlDataReader reader = command.ExecuteReader();
                // At most one row is expected for a branch and ID pair; if more came back, the
                // last one would win.
                while (reader.Read())
                {
                    ordinal = reader.GetOrdinal("ReferType");
                    referType = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("SupplierNumber");
                    num5 = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("BillNumber");
                    if (!reader.IsDBNull(ordinal))
                    {
                        str = reader.GetString(ordinal).TrimEnd(new char[0]);
                    }
                    else
                    {
                        str = "";
                    }
                    ordinal = reader.GetOrdinal("VatType");
                    num = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("DateTime");
                    time = reader.GetDateTime(ordinal);
                    ordinal = reader.GetOrdinal("BuyNumber");
                    num10 = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("BuyDocNumber");
                    if (!reader.IsDBNull(ordinal))
                    {
                        num11 = reader.GetInt32(ordinal);
                    }
                    else
                    {
                        // A note with no matching purchase row shows purchase doc number 0.
                        num11 = 0L;
                    }
                    ordinal = reader.GetOrdinal("BuyBillNumber");
                    if (!reader.IsDBNull(ordinal))
                    {
                        // str5 is reused here for the purchase bill number; it no longer holds the
                        // delete-check reason at this point.
                        str5 = reader.GetString(ordinal).TrimEnd(new char[0]);
                    }
                    else
                    {
                        str5 = "";
                    }
                    ordinal = reader.GetOrdinal("BuyDateTime");
                    if (!reader.IsDBNull(ordinal))
                    {
                        time3 = reader.GetDateTime(ordinal);
                    }
                    else
                    {
                        // With no linked purchase, the purchase date falls back to the note's own
                        // date so the date picker still gets a valid value.
                        time3 = time;
                    }
                    ordinal = reader.GetOrdinal("CNType");
                    num12 = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("ReturnType");
                    num14 = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("PercentVat");
                    num6 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("OldPrice");
                    num13 = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("CONumber");
                    num9 = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("Comment");
                    if (!reader.IsDBNull(ordinal))
                    {
                        str4 = reader.GetString(ordinal).TrimEnd(new char[0]);
                    }
                    else
                    {
                        str4 = "";
                    }
                }
                reader.Close();
                connection.Close();
                fCNSupplier supplier = new fCNSupplier
                {
                    m_iMode = 1L,
                    lLoginONumber = this.lLoginONumber,
                    m_lCreateONumber = num9,
                    m_dtCreateTime = time2,
                    myClass = this.myClass,
                    lbID = { Text = num2.ToString() },
                    lOldCNSupplierID = num2,
                    lCNSupplierID = num2,
                    m_lReferType = referType,
                    lbDocNumber = { Text = num7.ToString() },
                    lEditCount = num8 + 1L,
                    tbBillNumber = { Text = str },
                    lSupplierNumber = num5,
                    lbSupplierName = { Text = str2 },
                    cbCNType = { SelectedIndex = (int) num12 },
                    cbReturnType = { SelectedIndex = (int) num14 },
                    dpDate = { Value = time },
                    lBuyNumber = num10,
                    tbBuyDocNo = { Text = num11.ToString() },
                    tbBuyBillNumber = { Text = str5 },
                    dpBuyDate = { Value = time3 },
                    cbVatType = { SelectedIndex = num },
                    m_dPercentVat = num6
                };
                // cbHaveTax index 1 means the note carries a VAT rate greater than zero; index 0
                // means it carries none. The rate text is filled in both branches so the box is
                // never left blank.
                if (num6 > 0M)
                {
                    supplier.cbHaveTax.SelectedIndex = 1;
                    supplier.tbPercentVat.Text = num6.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    supplier.cbHaveTax.SelectedIndex = 0;
                    supplier.tbPercentVat.Text = num6.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                supplier.tbComment.Text = str4;
                supplier.lbOldPrice.Text = num13.ToString(this.myClass.GetDecimalPlacesFormatString());
                // The old note is deleted before the edit form opens; if that form is cancelled or
                // the process stops, the note is gone, which is what the confirmation text warns
                // about. Only a successful delete opens the form.
                if (this.DeleteCNSupplier(num4, num2))
                {
                    supplier.ShowDialog();
                    // The list is searched again after the dialog closes, so the grid reflects the
                    // recreated note or its absence.
                    this.SearchClick();
                }
            }
            // An empty str6 with flag false means the user cancelled, and no message is shown in
            // that case.
            if (!flag && (str6 != ""))
            {
                MessageBox.Show(str6, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Copies the focused grid's rows as text through the hidden tbCopy box. If no listed grid
        /// has focus, the clipboard is left untouched.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            if (this.dtGCNSupplier.Focused)
            {
                this.tbCopy.Text = this.dtGCNSupplier.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
            else if (this.dtGProduct.Focused)
            {
                this.tbCopy.Text = this.dtGProduct.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
            else if (this.dtGCNSupplierPayD.Focused)
            {
                this.tbCopy.Text = this.dtGCNSupplierPayD.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
            else if (this.dtGSN.Focused)
            {
                this.tbCopy.Text = this.dtGSN.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
        }

        /// <summary>
        /// m_bOnSelectAllRows is set while rows are added one by one so other handlers can tell a
        /// bulk selection apart from single clicks. It is reset at the end, so any exception in the
        /// loop would leave it true.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            this.m_bOnSelectAllRows = true;
            if (this.dtGCNSupplier.Focused)
            {
                this.dtGCNSupplier.SelectedItems.Clear();
                for (int i = 0; i < this.dtGCNSupplier.RowCount; i++)
                {
                    this.dtGCNSupplier.SelectedItems.Add(i);
                }
            }
            else if (this.dtGProduct.Focused)
            {
                this.dtGProduct.SelectedItems.Clear();
                for (int j = 0; j < this.dtGProduct.RowCount; j++)
                {
                    this.dtGProduct.SelectedItems.Add(j);
                }
            }
            else if (this.dtGCNSupplierPayD.Focused)
            {
                this.dtGCNSupplierPayD.SelectedItems.Clear();
                for (int k = 0; k < this.dtGCNSupplierPayD.RowCount; k++)
                {
                    this.dtGCNSupplierPayD.SelectedItems.Add(k);
                }
            }
            else if (this.dtGSN.Focused)
            {
                this.dtGSN.SelectedItems.Clear();
                for (int m = 0; m < this.dtGSN.RowCount; m++)
                {
                    this.dtGSN.SelectedItems.Add(m);
                }
            }
            this.m_bOnSelectAllRows = false;
        }

        /// <summary>
        /// Marks cancelled payment lines: a non-null Status shows as the cancel text and the row
        /// gets the cancel colours.
        /// </summary>
        private void dtGCNSupplierPayD_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                long num = 0L;
                // RowIndex is used as an index into the DataSet table, which holds only while the
                // grid shows the table unsorted and unfiltered in its own order.
                if (this.CNSupplierPayDDataSet.Tables["CNSupplierPayD"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    num = 0L;
                }
                else
                {
                    num = 1L;
                    e.Row.Cells["Status"].Text = "ยกเลิก";
                }
                if (num == 1L)
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = this.myClass.ColorCancelFore;
                    style.BackColor = this.myClass.ColorCancelBack;
                    e.Row.RowStyle = style;
                }
            }
        }

        /// <summary>
        /// Shows the purchases the current note's money was applied to. With no current row (Row
        /// &lt; 0), the detail panes are cleared.
        /// </summary>
        private void ViewCNSupplierPayD()
        {
            if (this.dtGCNSupplier.Row >= 0)
            {
                SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = connection.CreateCommand();
                this.Cursor = Cursors.WaitCursor;
                connection.Open();
                long num = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.Row).Cells["ID"].Value);
                long num2 = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.Row).Cells["BranchNumber"].Value);
                this.CNSupplierPayDDataSet.Tables["CNSupplierPayD"].Rows.Clear();
                // The Buy join also matches on BranchNumber, so a purchase number from another
                // branch is not linked. Lines sort by purchase date, and lines without a purchase
                // come first because NULL sorts lowest.
                command.CommandText = "SELECT CNSupplierPayD.BuyNumber,Buy.DocNumber,RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.DateTime,CNSupplierPayD.PayMoney,CNSupplierPayD.Status,RTRIM(COff.Name) AS 'COName',CNSupplierPayD.CTime,RTRIM(UOff.Name) AS 'UOName',CNSupplierPayD.UTime FROM CNSupplierPayD LEFT OUTER JOIN Buy ON Buy.BuyNumber = CNSupplierPayD.BuyNumber  AND Buy.BranchNumber = CNSupplierPayD.BranchNumber LEFT OUTER JOIN Officer COff ON CNSupplierPayD.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CNSupplierPayD.UONumber = UOff.OfficerNumber  WHERE CNSupplierPayD.BranchNumber = @BranchNumber AND CNSupplierPayD.ID = @ID ORDER BY Buy.DateTime ASC";
                command.Parameters.AddWithValue("@BranchNumber", num2);
                command.Parameters.AddWithValue("@ID", num);
                SqlDataAdapter adapter = new SqlDataAdapter {
                    SelectCommand = command
                };
                this.CNSupplierPayDDataSet.Clear();
                adapter.Fill(this.CNSupplierPayDDataSet, "CNSupplierPayD");
                adapter.Dispose();
                this.dtGCNSupplierPayD.SetDataBinding(this.CNSupplierPayDDataSet, "CNSupplierPayD");
                // The structure is rebuilt on every load, so the formatting, caption and hide
                // steps must run after it each time or they would be lost.
                this.dtGCNSupplierPayD.RetrieveStructure();
                this.ChangeGridFormatdtGCNSupplierPayD();
                this.ChangeColumnCaptiondtGCNSupplierPayD();
                this.HideGridColumndtGCNSupplierPayD();
                this.dtGCNSupplierPayD.AutoSizeColumns();
                connection.Close();
                this.Cursor = Cursors.Default;
                this.lbNumberItems3.Text = this.dtGCNSupplierPayD.RowCount.ToString() + " รายการ";
            }
            else
            {
                this.ClearViewData();
            }
        }

        /// <summary>
        /// Builds the Report table from every row in the note grid, then prints or previews it on
        /// the 9x11 layout. Each note adds one header line (LineType 1) followed by its item lines
        /// (LineType 2) in Item order.
        /// </summary>
        private void btPrintReport_Click(object sender, EventArgs e)
        {
            bool flag = true;
            string str = "";
            fPrinterSelect select = new fPrinterSelect();
            if (this.dtGCNSupplier.RowCount <= 0)
            {
                flag = false;
                str = "กรุณาค้นหารายการที่ต้องการจะ พิมพ์รายงาน ลดหนี้, คืนสินค้า [ผู้จำหน่าย]\nก่อนกดปุ่ม Print Report";
            }
            if (flag)
            {
                select.myClass = this.myClass;
                // Only the 9x11 paper size is supported here; the 9x5.5 option is shown but
                // disabled.
                select.rbPaper9x55.Enabled = false;
                select.rbPaper9x55.Visible = true;
                select.rbPaper9x11.Enabled = true;
                select.rbPaper9x11.Visible = true;
                select.rbPaper9x11.Checked = true;
                // Closing the printer dialog without OK clears str, so nothing is reported.
                if (select.ShowDialog() != DialogResult.OK)
                {
                    flag = false;
                    str = "";
                }
            }
            if (flag)
            {
                SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                StandardPrintController controller = new StandardPrintController();
                PrintDocument pd = new PrintDocument();
                DataRow row = null;
                int ordinal = 0;
                long num2 = 0L;
                long num3 = 0L;
                DateTime time = DateTime.Now;
                string str2 = "";
                long num4 = 0L;
                string str3 = "";
                string str5 = "";
                string str6 = "";
                decimal num5 = 0M;
                long num6 = 0L;
                string str7 = "";
                long num7 = 0L;
                string str8 = "";
                string str9 = "";
                decimal num8 = 0M;
                string str10 = "";
                long num9 = 0L;
                string str11 = "";
                long num10 = 0L;
                long num11 = 0L;
                decimal num12 = 0M;
                long num13 = 0L;
                string str12 = "";
                string str13 = "";
                string str14 = "";
                decimal num14 = 0M;
                decimal num15 = 0M;
                pd.PrinterSettings.PrinterName = select.cbPrinter.Text;
                pd.PrintController = controller;
                // The running total and the table are reset before each run so a second print does
                // not double the figures.
                this.dTotalPrice = 0M;
                this.ReportDataSet.Tables["Report"].Rows.Clear();
                this.pbPercent.Visible = true;
                this.pbPercent.Maximum = this.dtGCNSupplier.RowCount;
                this.pbPercent.Minimum = 0;
                this.pbPercent.Value = 0;
                try
                {
                    connection.Open();
                    for (int i = 0; i < this.dtGCNSupplier.RowCount; i++)
                    {
                        // The bar goes from 0 to RowCount-1 and never reaches Maximum; it is
                        // hidden once the loop ends.
                        this.pbPercent.Value = i;
                        num2 = Convert.ToInt32(this.dtGCNSupplier.GetRow(i).Cells["BranchNumber"].Value);
                        num3 = Convert.ToInt32(this.dtGCNSupplier.GetRow(i).Cells["ID"].Value);
                        // Unlike the edit query, this one has no Status filter, so cancelled notes
                        // are printed too and flagged through the Status column. The Buy join here
                        // does not match on branch.
                        command.CommandText = "SELECT CNSupplier.BranchNumber,CNSupplier.ID,CNSupplier.DocNumber,CNSupplier.EditCount,CNSupplier.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Supplier.Tel) AS 'SupplierTel',RTRIM(Supplier.Mobile) AS 'SupplierMobile',RTRIM(CNSupplier.BillNumber) AS 'BillNumber',Buy.DocNumber AS 'BuyDocNumber',RTRIM(Buy.BillNumber) AS 'BuyBillNumber',CNSupplier.PriceBV,CNSupplier.VatType,CNSupplier.PercentVat,CNSupplier.TotalPrice,CNSupplier.DateTime,CNSupplier.OldPrice,CNSupplier.NewPrice,CNSupplier.CNType,RTRIM(Branch.BranchName) AS 'BranchName',CNSupplier.Status,RTRIM(COff.Name) AS 'COName',CNSupplier.CTime,RTRIM(UOff.Name) AS 'UOName',CNSupplier.UTime FROM CNSupplier LEFT OUTER JOIN Supplier ON CNSupplier.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN Buy ON CNSupplier.BuyNumber = Buy.BuyNumber LEFT OUTER JOIN Branch ON CNSupplier.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON CNSupplier.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CNSupplier.UONumber = UOff.OfficerNumber WHERE CNSupplier.BranchNumber = @BranchNumber AND CNSupplier.ID = @ID";
                        // Parameters are cleared on each pass because the same command is reused
                        // for every note; the item query below reuses the parameters set here.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@BranchNumber", num2);
                        command.Parameters.AddWithValue("@ID", num3);
                        reader = command.ExecuteReader();
                        // If the note is not found, the header row is built from the previous
                        // note's values, which are not reset between passes.
                        if (reader.Read())
                        {
                            ordinal = reader.GetOrdinal("DateTime");
                            time = reader.GetDateTime(ordinal);
                            ordinal = reader.GetOrdinal("BranchName");
                            str2 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            ordinal = reader.GetOrdinal("DocNumber");
                            num4 = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("BillNumber");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str3 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str3 = "";
                            }
                            ordinal = reader.GetOrdinal("BuyDocNumber");
                            if (!reader.IsDBNull(ordinal))
                            {
                                num9 = reader.GetInt32(ordinal);
                            }
                            else
                            {
                                num9 = 0L;
                            }
                            ordinal = reader.GetOrdinal("BuyBillNumber");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str10 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str10 = "";
                            }
                            ordinal = reader.GetOrdinal("VatType");
                            num11 = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("PercentVat");
                            num12 = reader.GetDecimal(ordinal);
                            ordinal = reader.GetOrdinal("SupplierName");
                            str5 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            ordinal = reader.GetOrdinal("SupplierTel");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str6 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str6 = "";
                            }
                            ordinal = reader.GetOrdinal("SupplierMobile");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str7 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str7 = "";
                            }
                            ordinal = reader.GetOrdinal("TotalPrice");
                            num5 = reader.GetDecimal(ordinal);
                            ordinal = reader.GetOrdinal("CNType");
                            num13 = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("Status");
                            if (!reader.IsDBNull(ordinal))
                            {
                                num6 = 1L;
                            }
                            else
                            {
                                num6 = 0L;
                            }
                        }
                        reader.Close();
                        // The total adds every note found, cancelled ones included.
                        this.dTotalPrice += num5;
                        row = this.ReportDataSet.Tables["Report"].NewRow();
                        row["LineType"] = 1;
                        row["DocDate"] = time;
                        row["BranchName"] = str2;
                        if (str3 != "")
                        {
                            row["BillNumber"] = str3;
                        }
                        else
                        {
                            // A note without its own bill number is shown by doc number, e.g.
                            // DocNo. 125.
                            row["BillNumber"] = "DocNo. " + num4;
                        }
                        if (str10 != "")
                        {
                            row["BuyBillNumber"] = str10;
                        }
                        else if (num9 != 0L)
                        {
                            row["BuyBillNumber"] = "DocNo. " + num9;
                        }
                        else
                        {
                            row["BuyBillNumber"] = "ไม่อ้างอิงใบซื้อ";
                        }
                        str12 = str5;
                        // Phone numbers are added in brackets only when at least one exists, e.g.
                        // "Name [ 021234 0812 ]".
                        if ((str6 != "") || (str7 != ""))
                        {
                            str12 = str12 + " [";
                        }
                        if (str6 != "")
                        {
                            str12 = str12 + " " + str6;
                        }
                        if (str7 != "")
                        {
                            str12 = str12 + " " + str7;
                        }
                        if ((str6 != "") || (str7 != ""))
                        {
                            str12 = str12 + " ]";
                        }
                        row["Supplier"] = str12;
                        row["TotalPrice"] = num5;
                        row["CNType"] = num13;
                        row["Status"] = num6;
                        this.ReportDataSet.Tables["Report"].Rows.Add(row);
                        // SumPrice is computed in SQL as Number times Price, e.g. 3 × 12.50 =
                        // 37.50.
                        command.CommandText = "SELECT CNSupplierD.Item,CNSupplierD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(CNSupplierD.LineText) AS 'LineText',CNSupplierD.Number,RTRIM(CNSupplierD.LUnit) AS 'LUnit',CNSupplierD.Price,CNSupplierD.Number * CNSupplierD.Price AS 'SumPrice' FROM CNSupplierD LEFT OUTER JOIN Product ON CNSupplierD.PN = Product.PN WHERE CNSupplierD.BranchNumber = @BranchNumber AND CNSupplierD.ID = @ID ORDER BY CNSupplierD.Item ASC";
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            ordinal = reader.GetOrdinal("Item");
                            num10 = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("PN");
                            num7 = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("ProductCode");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str8 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str8 = "";
                            }
                            ordinal = reader.GetOrdinal("Barcode");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str11 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str11 = "";
                            }
                            ordinal = reader.GetOrdinal("ProductName");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str9 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str9 = "";
                            }
                            ordinal = reader.GetOrdinal("LineText");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str13 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str13 = "";
                            }
                            ordinal = reader.GetOrdinal("Number");
                            num8 = reader.GetDecimal(ordinal);
                            ordinal = reader.GetOrdinal("LUnit");
                            if (!reader.IsDBNull(ordinal))
                            {
                                str14 = reader.GetString(ordinal).TrimEnd(new char[0]);
                            }
                            else
                            {
                                str14 = "";
                            }
                            ordinal = reader.GetOrdinal("Price");
                            num14 = reader.GetDecimal(ordinal);
                            ordinal = reader.GetOrdinal("SumPrice");
                            num15 = reader.GetDecimal(ordinal);
                            row = this.ReportDataSet.Tables["Report"].NewRow();
                            row["LineType"] = 2;
                            row["Item"] = num10;
                            row["PN"] = num7;
                            row["ProductCode"] = str8;
                            row["Barcode"] = str11;
                            // Free line text, when present, replaces the product name on the
                            // report.
                            if (str13 == "")
                            {
                                row["ProductName"] = str9;
                            }
                            else
                            {
                                row["ProductName"] = str13;
                            }
                            row["Number"] = num8;
                            row["LUnit"] = str14;
                            row["Price"] = num14;
                            row["SumPrice"] = num15;
                            this.ReportDataSet.Tables["Report"].Rows.Add(row);
                        }
                        reader.Close();
                    }
                }
                catch (Exception exception)
                {
                    flag = false;
                    str = exception.Message;
                }
                connection.Close();
                this.pbPercent.Value = 0;
                this.pbPercent.Visible = false;
                this.dtPrintDate = DateTime.Now;
                // The page counters are reset before printing because PD_PrintPage9x11 uses them
                // to walk the Report rows across pages.
                this.iCountReportRow = 0;
                this.iCountPage = 0;
                this.iCountLine = 0;
                if (flag)
                {
                    pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
                    try
                    {
                        if (select.cbPrintPreview.Checked)
                        {
                            // The preview dialog runs the same PrintPage handler, so the counters
                            // above must be zero before either path starts.
                            new PrintPreviewDialog { 
                                Document = pd,
                                WindowState = FormWindowState.Maximized
                            }.ShowDialog();
                        }
                        else
                        {
                            pd.Print();
                        }
                    }
                    catch (Exception exception2)
                    {
                        MessageBox.Show(exception2.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    if (pd != null)
                    {
                        pd.Dispose();
                        pd = null;
                    }
                }
                else
                {
                    MessageBox.Show(str, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (str != "")
            {
                MessageBox.Show(str, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}

/*
 * Provides the repair detail form's Enter-key navigation and per-character input filtering for the
 * search boxes, hides or shows the date and status filters based on serial-number length, and
 * picks which action buttons to show from the selected grid row. The packing-list button checks
 * the selected grid rows against the database and copies each one into the PackingList table of
 * PackingListDataSet. It then asks for a printer through fPrinterSelect, loads the branch header
 * into form fields, and prints or previews. PD_PrintPagePackingList9x11 draws one page per call
 * from that table and keeps its place in the fields iCountLine, iCountItem and iCountPage, which
 * the button sets before printing and the handler resets after the last page.
 * ReadRepairCommentFile fills the sCommentLine fields from a text file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

using System.Drawing.Printing;

namespace ZenviTra
{
    public partial class fRepairDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selecting all text on entry lets the user replace the whole value just by typing.
        /// </summary>
        private void tbCustomerTel_Enter(object sender, System.EventArgs e)
        {
            tbCustomerTel.SelectAll();
        }

        private void tbCustomerTel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // When myClass.CheckString rejects the character, setting Handled keeps it out of the
            // box. The Enter test below runs regardless of that result, so Enter moves focus on to
            // tbCustomerMobile.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbCustomerMobile.Focus();
            }
        }

        private void tbCustomerMobile_Enter(object sender, System.EventArgs e)
        {
            tbCustomerMobile.SelectAll();
        }

        /// <summary>
        /// Same character filter as the telephone box. Here Enter moves on to tbProductName,
        /// continuing the customer field chain.
        /// </summary>
        private void tbCustomerMobile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbProductName.Focus();
            }
        }

        /// <summary>
        /// Enter walks the date range in order: start date to end date, and then end date to
        /// tbRepairID.
        /// </summary>
        private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dpEndDate.Focus();
            }
        }

        private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tbRepairID.Focus();
            }
        }

        private void tbReturnSerialNumber_Enter(object sender, System.EventArgs e)
        {
            tbReturnSerialNumber.SelectAll();
        }

        /// <summary>
        /// Same character filter as the customer boxes. Enter moves focus to tbSupplierName.
        /// </summary>
        private void tbReturnSerialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbSupplierName.Focus();
            }
        }

        /// <summary>
        /// Both serial-number boxes call the same check, so typing in either one re-evaluates which
        /// filters are shown.
        /// </summary>
        private void tbSerialNumber_TextChanged(object sender, System.EventArgs e)
        {
            CheckSNAndSNReturnLength();
        }

        private void tbReturnSerialNumber_TextChanged(object sender, System.EventArgs e)
        {
            CheckSNAndSNReturnLength();
        }

        /// <summary>
        /// Once either serial box holds more than two characters, the date range and repair status
        /// filters are hidden and disabled. Shortening both back to two or fewer restores them. For
        /// example, "AB" in both keeps the filters, while "ABC" in either hides them.
        /// cbStatus_KeyPress reads dpStartDate.Visible to decide where Enter goes, so it depends on
        /// this method.
        /// </summary>
        private void CheckSNAndSNReturnLength()
        {
            if ((tbSerialNumber.Text.Length > 2) || (tbReturnSerialNumber.Text.Length > 2))
            {
                lbStartDate.Visible = false;
                dpStartDate.Visible = false;
                dpStartDate.Enabled = false;
                lbEndDate.Visible = false;
                dpEndDate.Visible = false;
                dpEndDate.Enabled = false;
                lbRepairStatus.Visible = false;
                cbRepairStatus.Visible = false;
                cbRepairStatus.Enabled = false;
            }
            else
            {
                lbStartDate.Visible = true;
                dpStartDate.Visible = true;
                dpStartDate.Enabled = true;
                lbEndDate.Visible = true;
                dpEndDate.Visible = true;
                dpEndDate.Enabled = true;
                lbRepairStatus.Visible = true;
                cbRepairStatus.Visible = true;
                cbRepairStatus.Enabled = true;
            }
        }

        private void btAdd_Click(object sender, System.EventArgs e)
        {
            btAddClick();
        }
        /// <summary>
        /// Opens fRepair modally and hands it this form, the shared myClass and the login number. A
        /// printout is offered only when that dialog returns OK.
        /// </summary>
        private void btAddClick()
        {
            fRepair fRepair1 = new fRepair();
            fRepair1.fParent = this;
            fRepair1.myClass = myClass;
            fRepair1.lLoginONumber = lLoginONumber;
            if (fRepair1.ShowDialog() == DialogResult.OK)
            {
                // Button2 makes "No" the default answer, so pressing Enter on this prompt skips
                // printing. Only an explicit Yes calls btCustomerPrintClick.
                if (System.Windows.Forms.MessageBox.Show("คุณต้องการ พิมพ์ใบรับซ่อมให้ลูกค้าหรือไม่ ?", "Comfirm message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    btCustomerPrintClick();
                }
            }
        }

        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // When the date pickers are hidden by CheckSNAndSNReturnLength, Enter skips
                // straight to tbRepairID so focus never lands on a hidden control.
                if (dpStartDate.Visible)
                {
                    dpStartDate.Focus();
                }
                else
                {
                    tbRepairID.Focus();
                }

            }
        }

        private void dtG01_SelectionChanged(object sender, System.EventArgs e)
        {
            dtG01SelectionChanged();
        }
        /// <summary>
        /// Shows at most the buttons that fit the RepairStatus and Type of the current grid row.
        /// For a row with RepairStatus 0, send-to-supplier shows, plus swap-from-stock when Type is
        /// also 0. For 1, receive-from-supplier shows. For 2 or 3, return shows. Any other value
        /// hides all four.
        /// </summary>
        private void dtG01SelectionChanged()
        {

            // Only an exact single selection enables actions. No selection, or several rows
            // selected, hides all four buttons.
            if (dtG01.SelectedItems.Count == 1)
            {
                long lRepairStatus;
                long lStatus;
                // Both values are read from dtG01.Row, the grid's current row, not from
                // SelectedItems.
                lStatus = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Type"].Value);
                lRepairStatus = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["RepairStatus"].Value);
                if (lRepairStatus == 0)
                {
                    btSendToSupplier.Visible = true;
                    if (lStatus == 0)
                    {
                        btSwapFromStock.Visible = true;
                    }
                    else
                    {
                        btSwapFromStock.Visible = false;
                    }
                    btReceiveFromSupplier.Visible = false;
                    btReturn.Visible = false;
                }
                else if (lRepairStatus == 1)
                {
                    btSendToSupplier.Visible = false;
                    btSwapFromStock.Visible = false;
                    btReceiveFromSupplier.Visible = true;
                    btReturn.Visible = false;
                }
                else if ((lRepairStatus == 2) || (lRepairStatus == 3))
                {
                    btSendToSupplier.Visible = false;
                    btSwapFromStock.Visible = false;
                    btReceiveFromSupplier.Visible = false;
                    btReturn.Visible = true;
                }
                else
                {
                    btSendToSupplier.Visible = false;
                    btSwapFromStock.Visible = false;
                    btReceiveFromSupplier.Visible = false;
                    btReturn.Visible = false;
                }
            }
            else
            {
                btSendToSupplier.Visible = false;
                btSwapFromStock.Visible = false;
                btReceiveFromSupplier.Visible = false;
                btReturn.Visible = false;
            }
        }

        /// <summary>
        /// Reads up to eight lines from rpcomment.txt into sCommentLine1 through sCommentLine8,
        /// trimming trailing spaces from each.
        /// </summary>
        private void ReadRepairCommentFile()  //For Print
        {
            StreamReader PRN = null;
            string sLine;

            bool ReadSuccess = false;

            try
            {
                // The relative file name resolves against the process's current directory.
                // Encoding.Unicode reads the file as UTF-16 little-endian.
                PRN = new StreamReader(File.OpenRead("rpcomment.txt"), System.Text.Encoding.Unicode);
                PRN.BaseStream.Seek(0, SeekOrigin.Begin);
                // Each line is read only if more data remains. A three-line file fills
                // sCommentLine1 to sCommentLine3 and leaves the other five fields holding whatever
                // they had before. Lines after the eighth are ignored.
                if (!PRN.EndOfStream)
                {
                    sLine = PRN.ReadLine();
                    sCommentLine1 = sLine.TrimEnd();
                }
                if (!PRN.EndOfStream)
                {
                    sLine = PRN.ReadLine();
                    sCommentLine2 = sLine.TrimEnd();
                }
                if (!PRN.EndOfStream)
                {
                    sLine = PRN.ReadLine();
                    sCommentLine3 = sLine.TrimEnd();
                }
                if (!PRN.EndOfStream)
                {
                    sLine = PRN.ReadLine();
                    sCommentLine4 = sLine.TrimEnd();
                }
                if (!PRN.EndOfStream)
                {
                    sLine = PRN.ReadLine();
                    sCommentLine5 = sLine.TrimEnd();
                }
                if (!PRN.EndOfStream)
                {
                    sLine = PRN.ReadLine();
                    sCommentLine6 = sLine.TrimEnd();
                }
                if (!PRN.EndOfStream)
                {
                    sLine = PRN.ReadLine();
                    sCommentLine7 = sLine.TrimEnd();
                }
                if (!PRN.EndOfStream)
                {
                    sLine = PRN.ReadLine();
                    sCommentLine8 = sLine.TrimEnd();
                }
                // ReadSuccess becomes true only after all reads finish. Any exception, such as a
                // missing file, jumps to the empty catch and leaves it false.
                ReadSuccess = true;
            }
            catch
            {

            }

            // The reader is closed only on the successful path.
            if (ReadSuccess)
            {
                PRN.Close();
            }
        }
        /// <summary>
        /// Builds and prints a packing list for the selected repair rows. Each stage runs only
        /// while Found is true. A failing stage sets Found to false and usually writes sMessage,
        /// which is shown as a warning at the end.
        /// </summary>
        private void btPrintPackingList_Click(object sender, System.EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            int iPosition;

            bool Found = true;
            string sMessage = "";

            long lRepairID;
            long lBranch = 0;
            long lRepairStatus;
            long lPN;
            string sProductName;
            string sSN;
            long lSupplierNumber = 0;
            string sSupplierName = "";
            string sSupplierTel = "";
            string sSupplierAddress = "";
            string sVoidSupplier;
            string sSymtom;

            fPrinterSelect fPrinterSelect1 = new fPrinterSelect();
            DataRow myDataRow = null;

            if (Found)
            {
                // This tests whether the grid has any rows at all, not how many are selected.
                if (dtG01.RowCount == 0)
                {
                    Found = false;
                    sMessage = "กรุณาเลือกรายการในตาราง รายการของซ่อม ที่เป็นของผู้จำหน่ายรายเดียวกัน\nก่อนกดปุ่ม Print Packing List For Supplier";
                }
            }

            if (Found)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The connection is opened only once the first check passes. Each query below
                // reuses this one connection.
                myConnection.Open();
                // The table is cleared first so rows from an earlier printout do not carry into
                // this one.
                PackingListDataSet.Tables["PackingList"].Rows.Clear();
                // Found is tested only at the top of each pass. After a failed check, the rest of
                // that pass still runs, and a later check in the same pass can overwrite sMessage.
                for (int i = 0; (i < dtG01.SelectedItems.Count) && Found; i++)
                {
                    lRepairID = System.Convert.ToInt32((dtG01.GetRow(dtG01.SelectedItems[i].Position).Cells["ID"].Value));
                    // The first selected row fixes the branch. Every later row is compared with
                    // it.
                    if (i == 0)
                    {
                        lBranch = System.Convert.ToInt32((dtG01.GetRow(dtG01.SelectedItems[i].Position).Cells["Branch"].Value));
                    }
                    else
                    {
                        if (lBranch != System.Convert.ToInt32((dtG01.GetRow(dtG01.SelectedItems[i].Position).Cells["Branch"].Value)))
                        {
                            Found = false;
                            sMessage = "ไม่สามารถพิมพ์ Packing List For Supplier ได้\nเนื่องจาก รายการที่เลือกไม่ใช่รายการของสาขาเดียวกัน !";
                        }
                    }
                    // Left outer joins keep the repair row even if no matching Product or Supplier
                    // exists. The filter uses the first row's branch together with this row's
                    // repair ID.
                    myCommand.CommandText = "SELECT Repair.RepairStatus,Repair.Status,Repair.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(Repair.SN) AS 'SN',Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Supplier.Tel) AS 'SupplierTel',RTRIM(Supplier.Address) AS 'SupplierAddress',RTRIM(Repair.VoidSupplier) AS 'VoidSupplier',RTRIM(Repair.Symtom) AS 'Symtom' FROM Repair LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber WHERE Repair.Branch =" + lBranch.ToString() + "AND Repair.ID = " + lRepairID.ToString();
                    myReader = myCommand.ExecuteReader();
                    if (myReader.Read())
                    {
                        iPosition = myReader.GetOrdinal("RepairStatus");
                        lRepairStatus = myReader.GetInt32(iPosition);
                        // Rows with RepairStatus 0 are rejected, and so are rows whose Status
                        // column is not null.
                        if (lRepairStatus == 0)
                        {
                            Found = false;
                            sMessage = "Repair ID = " + lRepairID.ToString() + "\nยังไม่ได้มีการส่งของซ่อมให้กับผู้ขาย\nโปรแกรมไม่สามารถพิมพ์ Packing List For Supplier ได้!";
                        }
                        iPosition = myReader.GetOrdinal("Status");
                        if (!myReader.IsDBNull(iPosition))
                        {
                            Found = false;
                            sMessage = "Repair ID = " + lRepairID.ToString() + "\nได้ถูกยกเลิกไปแล้ว \nโปรแกรมไม่สามารถพิมพ์ Packing List For Supplier ได้!";
                        }
                        iPosition = myReader.GetOrdinal("PN");
                        lPN = myReader.GetInt32(iPosition);
                        iPosition = myReader.GetOrdinal("ProductName");
                        sProductName = myReader.GetString(iPosition).TrimEnd();
                        iPosition = myReader.GetOrdinal("SN");
                        sSN = myReader.GetString(iPosition).TrimEnd();
                        iPosition = myReader.GetOrdinal("SupplierNumber");
                        // The first row fixes the supplier number. Any later row with a different
                        // supplier stops the run.
                        if (i == 0)
                        {
                            lSupplierNumber = myReader.GetInt32(iPosition);
                        }
                        else
                        {
                            if (myReader.GetInt32(iPosition) != lSupplierNumber)
                            {
                                Found = false;
                                sMessage = "ไม่สามารถพิมพ์ Packing List For Supplier ได้\nเนื่องจาก รายการที่เลือกไม่ใช่รายการของผู้จำหน่ายรายเดียวกัน !";
                            }
                        }
                        iPosition = myReader.GetOrdinal("SupplierName");
                        sSupplierName = myReader.GetString(iPosition).TrimEnd();
                        iPosition = myReader.GetOrdinal("SupplierTel");
                        // A null supplier telephone or address becomes an empty string, so the
                        // header prints blank rather than a stale value from an earlier row.
                        if (!myReader.IsDBNull(iPosition))
                        {
                            sSupplierTel = myReader.GetString(iPosition).TrimEnd();
                        }
                        else
                        {
                            sSupplierTel = "";
                        }
                        iPosition = myReader.GetOrdinal("SupplierAddress");
                        if (!myReader.IsDBNull(iPosition))
                        {
                            sSupplierAddress = myReader.GetString(iPosition).TrimEnd();
                        }
                        else
                        {
                            sSupplierAddress = "";
                        }
                        iPosition = myReader.GetOrdinal("VoidSupplier");
                        sVoidSupplier = myReader.GetString(iPosition).TrimEnd();
                        iPosition = myReader.GetOrdinal("Symtom");
                        sSymtom = myReader.GetString(iPosition).TrimEnd();
                        // Only the repair-level columns go into the table. Supplier details stay
                        // in locals, so the values from the last row read are the ones printed.
                        myDataRow = this.PackingListDataSet.Tables["PackingList"].NewRow();
                        myDataRow["ID"] = lRepairID;
                        myDataRow["PN"] = lPN;
                        myDataRow["ProductName"] = sProductName;
                        myDataRow["SN"] = sSN;
                        myDataRow["VoidSupplier"] = sVoidSupplier;
                        myDataRow["Symtom"] = sSymtom;
                        this.PackingListDataSet.Tables["PackingList"].Rows.Add(myDataRow);
                    }
                    else
                    {
                        Found = false;
                        sMessage = "ไม่พบข้อมูล Repair ID = " + lRepairID.ToString() + " ในระบบ\nโปรแกรมไม่สามารถทำรายการต่อได้!";
                    }
                    // Closing the reader on each pass is required, because a SqlConnection allows
                    // only one open reader at a time unless multiple active result sets are
                    // enabled.
                    myReader.Close();
                }//Loop For
            }//End If Found

            if (Found)
            {
                // The 9x55 paper option stays visible but disabled, and 9x11 is preselected,
                // matching the 9x11 page handler used below. Cancelling this dialog sets Found to
                // false with an empty sMessage, so nothing is shown.
                fPrinterSelect1.myClass = myClass;
                fPrinterSelect1.rbPaper9x55.Enabled = false;
                fPrinterSelect1.rbPaper9x55.Visible = true;
                fPrinterSelect1.rbPaper9x11.Enabled = true;
                fPrinterSelect1.rbPaper9x11.Visible = true;
                fPrinterSelect1.rbPaper9x11.Checked = true;
                if (!(fPrinterSelect1.ShowDialog() == DialogResult.OK))
                {
                    Found = false;
                }
            }

            if (Found)
            {
                // lBranchNumber is set to the first row's branch. The query also takes GetDate()
                // so the server's clock, not the local one, lands in dtServerDateTime.
                lBranchNumber = lBranch;
                myCommand.CommandText = "SELECT RTRIM(Branch.Name) AS 'Name',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Branch.Address) AS 'Address',RTRIM(Branch.Tel) AS 'Tel',RTRIM(Branch.Fax) AS 'Fax',RTRIM(Branch.TaxCode) AS 'TaxCode',GetDate() AS 'ServerDate' FROM Branch WHERE Branch.BranchNumber = " + lBranchNumber.ToString();
                myReader = myCommand.ExecuteReader();
                // If several rows come back, the last row's values remain. Address, Tel, Fax and
                // TaxCode are assigned only when not null, so a null column leaves the field's
                // earlier value in place.
                while (myReader.Read())
                {
                    iPosition = myReader.GetOrdinal("Name");
                    sShopName = myReader.GetString(iPosition).TrimEnd();
                    iPosition = myReader.GetOrdinal("BranchName");
                    sBranchName = myReader.GetString(iPosition).TrimEnd();
                    iPosition = myReader.GetOrdinal("Address");
                    if (!myReader.IsDBNull(iPosition))
                    {
                        sShopAddress = myReader.GetString(iPosition).TrimEnd();
                    }
                    iPosition = myReader.GetOrdinal("Tel");
                    if (!myReader.IsDBNull(iPosition))
                    {
                        sShopTel = myReader.GetString(iPosition).TrimEnd();
                    }
                    iPosition = myReader.GetOrdinal("Fax");
                    if (!myReader.IsDBNull(iPosition))
                    {
                        sShopFax = myReader.GetString(iPosition).TrimEnd();
                    }
                    iPosition = myReader.GetOrdinal("TaxCode");
                    if (!myReader.IsDBNull(iPosition))
                    {
                        sShopTaxCode = myReader.GetString(iPosition).TrimEnd();
                    }
                    iPosition = myReader.GetOrdinal("ServerDate");
                    dtServerDateTime = myReader.GetDateTime(iPosition);
                }
                myReader.Close();
            }

            // This runs on every path, including failures, so the connection is closed and the
            // wait cursor is cleared before any message box appears.
            myConnection.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (Found)
            {
                // StandardPrintController prints without showing the default printing-progress
                // dialog.
                StandardPrintController PrintController = new StandardPrintController();
                PrintDocument PD = new PrintDocument();

                PD.PrinterSettings.PrinterName = fPrinterSelect1.cbPrinter.Text;
                PD.PrintController = PrintController;
                // These locals shadow the fields of the same names. Copying them here lets the
                // page handler, which reads only fields, see the supplier details.
                this.sSupplierName = sSupplierName;
                this.sSupplierTel = sSupplierTel;
                this.sSupplierAddress = sSupplierAddress;

                // These counters carry the page handler's position between PrintPage calls. They
                // must start at the first line, the first table row and page 1.
                iCountLine = 1;
                iCountItem = 0;
                iCountPage = 1;

                PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPagePackingList9x11);
                try
                {
                    // With preview checked, the document is rendered into a maximized preview
                    // window instead of going straight to the printer.
                    if (fPrinterSelect1.cbPrintPreview.Checked)
                    {
                        PrintPreviewDialog PPD = new PrintPreviewDialog();
                        PPD.Document = PD;
                        PPD.WindowState = FormWindowState.Maximized;
                        PPD.ShowDialog();
                    }
                    else
                    {
                        PD.Print();
                    }
                }
                catch (System.Exception exp)
                {
                    // Any exception raised while printing or previewing becomes the warning
                    // message instead of escaping the click handler.
                    Found = false;
                    sMessage = exp.Message;
                }
            }
            if (!Found)
            {
                // An empty sMessage, as after a cancelled printer dialog, ends silently.
                if (sMessage != "")
                {
                    System.Windows.Forms.MessageBox.Show(sMessage, "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Draws one packing-list page from the PackingList table, starting at iCountItem.
        /// Positions use a grid of 901 by 1101 units scaled to the printable area, so the layout
        /// stretches to fit the paper. It sets HasMorePages while rows remain.
        /// </summary>
        private void PD_PrintPagePackingList9x11(object sender, PrintPageEventArgs ev)
        {
            float fPageHeight;
            float fPageWidth;
            string sPrintLine;
            System.Drawing.Pen myPen = new System.Drawing.Pen(Color.Black, 1);
            System.Drawing.Image myLogo = null;
            string sLogoFile = "";
            float fLogoX = 0;
            float fLogoHeight = 0;
            float fLogoWidth = 0;
            RectangleF rectF;

            // At 25 units per row starting at 320, row 27 starts at 970 and the table's closing
            // line sits at 995.
            int iMaxLine = 27;               //จำนวนบรรทัดสูงสุดต่อ Page
            long lCountPageMax;
            long lID;
            string sProductName;
            string sSN;
            string sVoidSupplier;
            string sSymtom;
            long lCountNumber;

            // fPageWidth and fPageHeight are device units per grid unit. For example, a clip width
            // of 1802 gives fPageWidth 2, so x = fPageWidth * 160 lands at 320.
            fPageWidth = (float)ev.Graphics.VisibleClipBounds.Width / (float)901;
            fPageHeight = (float)ev.Graphics.VisibleClipBounds.Height / (float)1101;

            try
            {
                sLogoFile = Directory.GetCurrentDirectory();
                // The logo is read from the current directory on each page. Only a missing file is
                // skipped; any other load error is not caught here.
                myLogo = Image.FromFile(sLogoFile + "\\logo.jpg");
            }
            catch (FileNotFoundException)
            {
                ;       //กรณีไม่มีรูปก็ข้ามไป
            }

            if (myLogo != null)
            {
                fLogoHeight = myLogo.Height;
                fLogoWidth = myLogo.Width;

                // The logo's height is capped at 150 horizontal units and its width at 125
                // vertical units, scaling the other side to keep the aspect ratio. With both
                // scales at 1, a 300 wide by 600 high logo becomes 75 wide by 150 high, which
                // needs no second cut.
                if (fLogoHeight > fPageWidth * 150)
                {
                    fLogoWidth = fPageWidth * 150 * fLogoWidth / fLogoHeight;
                    fLogoHeight = fPageWidth * 150;
                }
                if (fLogoWidth > (fPageHeight * 125))
                {
                    fLogoHeight = fPageHeight * 125 * fLogoHeight / fLogoWidth;
                    fLogoWidth = fPageHeight * 125;
                }
                // A logo shorter than the 125-unit band is centred vertically. A 100-unit-high
                // logo gets fLogoX (125 - 100) / 2 = 12.5, which is added to its top edge.
                if (fLogoHeight < fPageHeight * 125)
                {
                    fLogoX = (fPageHeight * 125 - fLogoHeight) / 2;
                }
                ev.Graphics.DrawImage(myLogo, fPageWidth * 1, fPageHeight * 5 + fLogoX, fLogoWidth, fLogoHeight);
            }

            sPrintLine = sShopName;
            ev.Graphics.DrawString(sPrintLine, new Font("AngsanaUPC", 25, FontStyle.Bold), System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 160, fPageHeight * 5, fPageWidth * 715, fPageHeight * 50), sfLeft);

            sPrintLine = sShopAddress;
            rectF = new RectangleF(fPageWidth * 160, fPageHeight * 55, fPageWidth * 715, fPageHeight * 50);
            myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontNormal, sfLeft, 2);

            // The fax part is appended only when sShopFax is not empty.
            sPrintLine = "Tel : " + sShopTel;
            if (sShopFax != "")
            {
                sPrintLine = sPrintLine + " Fax : " + sShopFax;
            }
            ev.Graphics.DrawString(sPrintLine, fFontNormal, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 160, fPageHeight * 105, fPageWidth * 715, fPageHeight * 30), sfLeft);

            sPrintLine = "Product Claim Packing List";                      //Title ใบกำกับการส่งสินค้า 
            ev.Graphics.DrawString(sPrintLine, new Font("AngsanaUPC", 25, FontStyle.Bold), System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 1, fPageHeight * 140, fPageWidth * 900, fPageHeight * 50), sfCenter);


            ev.Graphics.DrawLine(myPen, fPageWidth * 1, fPageHeight * 200, fPageWidth * 900, fPageHeight * 200);

            if (iMaxLine != 0)
            {
                // Pages are the row count divided by iMaxLine, rounded up. For example, 60 rows
                // give 60 / 27 = 2 with remainder 6, so 3 pages.
                lCountPageMax = PackingListDataSet.Tables["PackingList"].Rows.Count / iMaxLine;
                if (PackingListDataSet.Tables["PackingList"].Rows.Count % iMaxLine > 0)
                {
                    lCountPageMax++;
                }
            }
            else
            {
                lCountPageMax = 1;
            }

            // The page counter is printed only when the list spans more than one page.
            if (lCountPageMax > 1)
            {
                sPrintLine = "หน้า " + iCountPage.ToString() + " / " + lCountPageMax.ToString();
                ev.Graphics.DrawString(sPrintLine, fFontNormal2, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 600, fPageHeight * 140, fPageWidth * 300, fPageHeight * 25), sfRight);
            }

            sPrintLine = "สาขา - " + sBranchName;
            ev.Graphics.DrawString(sPrintLine, fFontNormal, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 1, fPageHeight * 200, fPageWidth * 600, fPageHeight * 30), sfLeft);

            // The date shown comes from dtDateSend, not from the server date loaded by the click
            // handler.
            sPrintLine = "วันที่ " + dtDateSend.ToLongDateString();
            ev.Graphics.DrawString(sPrintLine, fFontNormal, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 600, fPageHeight * 200, fPageWidth * 300, fPageHeight * 30), sfRight);

            sPrintLine = "ชื่อผู้จำหน่าย : " + sSupplierName;
            ev.Graphics.DrawString(sPrintLine, fFontNormal, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 1, fPageHeight * 230, fPageWidth * 600, fPageHeight * 30), sfLeft);

            sPrintLine = "TEL : " + sSupplierTel;
            // A telephone line too wide for its 300-unit column is left-aligned so its start stays
            // visible. Otherwise it is right-aligned against the page edge.
            if (ev.Graphics.MeasureString(sPrintLine, fFontNormal).Width > fPageWidth * 300)
            {
                ev.Graphics.DrawString(sPrintLine, fFontNormal, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 600, fPageHeight * 230, fPageWidth * 300, fPageHeight * 30), sfLeft);
            }
            else
            {
                ev.Graphics.DrawString(sPrintLine, fFontNormal, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 600, fPageHeight * 230, fPageWidth * 300, fPageHeight * 30), sfRight);
            }

            sPrintLine = "ที่อยู่ : " + sSupplierAddress;
            ev.Graphics.DrawString(sPrintLine, fFontNormal, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 1, fPageHeight * 260, fPageWidth * 900, fPageHeight * 30), sfLeft);


            // The column header band runs from 290 to 315, with ruled lines above and below it.
            ev.Graphics.DrawLine(myPen, fPageWidth * 1, fPageHeight * 290, fPageWidth * 900, fPageHeight * 290);
            sPrintLine = "ลำดับ";
            rectF = new RectangleF(fPageWidth * 1, fPageHeight * 290, fPageWidth * 50, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontSmallB2, sfRight, 1);

            sPrintLine = "เลขที่บิล";
            rectF = new RectangleF(fPageWidth * 55, fPageHeight * 290, fPageWidth * 60, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontSmallB2, sfRight, 1);

            sPrintLine = "Product Name (ชื่อสินค้า)";
            rectF = new RectangleF(fPageWidth * 120, fPageHeight * 290, fPageWidth * 270, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontSmallB2, sfLeft, 1);

            sPrintLine = "Serial Number";
            rectF = new RectangleF(fPageWidth * 395, fPageHeight * 290, fPageWidth * 200, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontSmallB2, sfLeft, 1);

            sPrintLine = "อาการเสีย";
            rectF = new RectangleF(fPageWidth * 600, fPageHeight * 290, fPageWidth * 300, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontSmallB2, sfLeft, 1);
            ev.Graphics.DrawLine(myPen, fPageWidth * 1, fPageHeight * 315, fPageWidth * 900, fPageHeight * 315);

            // Rows are drawn until the table runs out or iMaxLine rows fill this page. iCountItem
            // persists across calls, so each page continues where the last one stopped.
            while ((iCountItem < PackingListDataSet.Tables["PackingList"].Rows.Count) && !(iCountLine > iMaxLine))
            {
                lID = System.Convert.ToInt32(PackingListDataSet.Tables["PackingList"].Rows[iCountItem]["ID"]);
                sProductName = System.Convert.ToString(PackingListDataSet.Tables["PackingList"].Rows[iCountItem]["ProductName"]).TrimEnd();
                sSN = System.Convert.ToString(PackingListDataSet.Tables["PackingList"].Rows[iCountItem]["SN"]).TrimEnd();
                sVoidSupplier = System.Convert.ToString(PackingListDataSet.Tables["PackingList"].Rows[iCountItem]["VoidSupplier"]).TrimEnd();
                sSymtom = System.Convert.ToString(PackingListDataSet.Tables["PackingList"].Rows[iCountItem]["Symtom"]).TrimEnd();
                // The sequence number counts across pages, not per page: the first row of page 2
                // prints as 28.
                lCountNumber = iCountItem + 1;

                sPrintLine = lCountNumber.ToString();
                rectF = new RectangleF(fPageWidth * 1, fPageHeight * (320 + (iCountLine - 1) * 25), fPageWidth * 50, fPageHeight * 25);
                myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontNormal2, sfRight, 1);


                sPrintLine = lID.ToString();
                rectF = new RectangleF(fPageWidth * 55, fPageHeight * (320 + (iCountLine - 1) * 25), fPageWidth * 60, fPageHeight * 25);
                myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontNormal2, sfRight, 1);


                sPrintLine = sProductName;
                rectF = new RectangleF(fPageWidth * 120, fPageHeight * (320 + (iCountLine - 1) * 25), fPageWidth * 270, fPageHeight * 25);
                myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontNormal2, sfLeft, 1);

                sPrintLine = sSN;
                rectF = new RectangleF(fPageWidth * 395, fPageHeight * (320 + (iCountLine - 1) * 25), fPageWidth * 200, fPageHeight * 25);
                myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontNormal2, sfLeft, 1);

                sPrintLine = sSymtom;
                rectF = new RectangleF(fPageWidth * 600, fPageHeight * (320 + (iCountLine - 1) * 25), fPageWidth * 300, fPageHeight * 25);
                myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontNormal2, sfLeft, 1);

                iCountItem++;
                iCountLine++;
            }
            // This closing line is drawn at the full-page position, even when fewer rows were
            // printed on this page.
            ev.Graphics.DrawLine(myPen, fPageWidth * 1, fPageHeight * (320 + iMaxLine * 25), fPageWidth * 900, fPageHeight * (320 + iMaxLine * 25));


            // Two signature blocks, each a line at 1060 with a caption just below it, are drawn on
            // every page.
            sPrintLine = "ผู้ส่งของ";
            ev.Graphics.DrawString(sPrintLine, fFontNormal2, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 1, fPageHeight * 1065, fPageWidth * 250, fPageHeight * 25), sfCenter);

            ev.Graphics.DrawLine(myPen, fPageWidth * 1, fPageHeight * 1060, fPageWidth * 250, fPageHeight * 1060);

            sPrintLine = "ผู้รับของ";
            ev.Graphics.DrawString(sPrintLine, fFontNormal2, System.Drawing.Brushes.Black, new RectangleF(fPageWidth * 325, fPageHeight * 1065, fPageWidth * 250, fPageHeight * 25), sfCenter);
            ev.Graphics.DrawLine(myPen, fPageWidth * 325, fPageHeight * 1060, fPageWidth * 325 + fPageWidth * 250, fPageHeight * 1060);

            // When rows remain, the line counter restarts and the page number advances before
            // HasMorePages requests another call.
            if (iCountItem < PackingListDataSet.Tables["PackingList"].Rows.Count)
            {
                iCountLine = 1;
                iCountPage++;
                ev.HasMorePages = true;
            }
            else
            {

                // The total appears only on the last page. iCountItem now equals the full row
                // count, so 60 rows print "Total 60".
                sPrintLine = "Total " + iCountItem.ToString() + " ชิ้น";
                rectF = new RectangleF(fPageWidth * 600, fPageHeight * (325 + iMaxLine * 25), fPageWidth * 300, fPageHeight * 25);
                myClass.myDrawString(ev.Graphics, rectF, sPrintLine, fFontNormalB, sfRight, 1);

                ev.HasMorePages = false;

                // The counters are reset after the last page so a later print of the same document
                // starts again from the first row.
                iCountLine = 1;
                iCountItem = 0;
                iCountPage = 1;
            }
        }
    }
}

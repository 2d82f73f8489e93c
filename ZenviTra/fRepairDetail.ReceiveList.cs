/*
 * Builds the data behind the repair documents and prints them, and also handles the barcode button
 * and keyboard navigation on the form. InitialDataSet must run first so the ReceiveList and
 * PackingList tables exist. btPrintReceiveList_Click then fills ReceiveList from the database for
 * the selected grid rows, checks that they share one branch and one customer, and asks the user
 * for printer options. It then loads the branch details into the form's shop fields and prints
 * through PD_PrintPageReceiveList9x11. PD_PrintPageBlock draws a one-page slip from those same
 * form fields, placing each field where GetPositionBlock finds it in the PrintFormD layout rows.
 * LoadDefaultLang writes the default label texts and fonts for the six page kinds into whatever
 * DataSet it is given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fRepairDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the empty tables that the packing list (to a supplier) and the receive list (to
        /// a customer) are filled into before their 9x11 pages print.
        /// </summary>
        private void InitialDataSet()
        {
            // Adding a table whose name is already in a DataSet throws DuplicateNameException, so
            // this method can run only once per form instance. The column names, including the
            // spelling Symtom, must match the names the fill code writes.
            DataTable packingListTable = new DataTable("PackingList");
            packingListTable.Columns.Add("ID", typeof(int));
            packingListTable.Columns.Add("PN", typeof(int));
            packingListTable.Columns.Add("ProductName", typeof(string));
            packingListTable.Columns.Add("SN", typeof(string));
            packingListTable.Columns.Add("VoidSupplier", typeof(string));
            packingListTable.Columns.Add("Symtom", typeof(string));
            PackingListDataSet.Tables.Add(packingListTable);

            // The ReceiveList columns match the row that btPrintReceiveList_Click builds for each
            // selected job. Here ID holds the repair ID, and this table has VoidShop and an extra
            // Comment column where PackingList has VoidSupplier.
            DataTable receiveListTable = new DataTable("ReceiveList");
            receiveListTable.Columns.Add("ID", typeof(int));
            receiveListTable.Columns.Add("PN", typeof(int));
            receiveListTable.Columns.Add("ProductName", typeof(string));
            receiveListTable.Columns.Add("SN", typeof(string));
            receiveListTable.Columns.Add("VoidShop", typeof(string));
            receiveListTable.Columns.Add("Symtom", typeof(string));
            receiveListTable.Columns.Add("Comment", typeof(string));
            ReceiveListDataSet.Tables.Add(receiveListTable);
        }

        /// <summary>
        /// Default texts and fonts of the six print pages: 1 = customer receive 9x5.5, 2 = customer
        /// receive 9x11, 3 = customer return 9x5.5, 4 = customer return 9x11, 5 = send to supplier
        /// 9x5.5, 6 = send to supplier 9x11.
        /// </summary>
        public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
        {
            // The 9x11 pages use larger fonts than the 9x5.5 slips.
            int iTitle = 18;
            // For example, ObjectType 3 keeps title 18 and text 14, while ObjectType 4 raises them
            // to 20 and 16.
            int iSize = 14;
            if ((ObjectType == 2) || (ObjectType == 4) || (ObjectType == 6))
            {
                iTitle = 20;
                iSize = 16;
            }

            // Any value other than 1 to 4 falls to the last branch and gets the supplier title, so
            // both 5 and 6 end there.
            if ((ObjectType == 1) || (ObjectType == 2))
            {
                // Each call passes a key, the default text, the font name, a size, a number that
                // is 1 for titles and the Condition heading and 3 for the other labels, and a
                // note.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบรับซ่อม-รับเคลมสินค้า", "AngsanaUPC", iTitle, 1, "");
            }
            else if ((ObjectType == 3) || (ObjectType == 4))
            {
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบส่งคืนสินค้าให้ลูกค้า", "AngsanaUPC", iTitle, 1, "");
            }
            else
            {
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบส่งสินค้าให้ผู้จำหน่าย", "AngsanaUPC", iTitle, 1, "");
            }
            //Header
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillNumber", "เลขที่", "AngsanaUPC", iSize, 3, "");
            // The last argument is a note passed along with the entry. Here it records that ID and
            // ShopFax are drawn with the fonts of BillNumber and ShopTel, and that ShopName and
            // ShopAddress take their text from elsewhere.
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "ID", "ID", "AngsanaUPC", iSize, 3, "Font has no effect (Use BillNumber Font)");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Date", "วันที่", "AngsanaUPC", iSize, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", iTitle, 1, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", iSize, 3, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", iSize, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", iSize, 3, "Font has no effect (Use ShopTel Font)");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "BranchName", "สาขา", "AngsanaUPC", iSize, 3, "");

            // Pages 1 to 4 are addressed to a customer and pages 5 and 6 to a supplier, so only
            // one of these two label groups is written.
            if (ObjectType <= 4)
            {
                //Customer
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerName", "ชื่อลูกค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTel", "Tel", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerAddress", "ที่อยู่", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "VoidShop", "ประกันร้าน", "AngsanaUPC", iSize, 3, "");
            }
            else
            {
                //Supplier
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierName", "ชื่อผู้จำหน่าย", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierTel", "Tel", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierAddress", "ที่อยู่", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "VoidSupplier", "ประกันผู้จำหน่าย", "AngsanaUPC", iSize, 3, "");
                // Accessory is written here for supplier pages and again in the receive block
                // below, so return pages 3 and 4 get no Accessory entry.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Accessory", "อุปกรณ์ที่นำมา", "AngsanaUPC", iSize, 3, "");
            }
            //Product
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductName", "ชื่อสินค้า", "AngsanaUPC", iSize, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "SerialNumber", "Serial Number", "AngsanaUPC", iSize, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Symptom", "อาการเสีย", "AngsanaUPC", iSize, 3, "");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "หมายเหตุ", "AngsanaUPC", iSize, 3, "");

            if ((ObjectType == 1) || (ObjectType == 2))
            {
                // Receive pages carry the product details, the repair conditions and the signature
                // labels for both the hand-over and the later return.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductGroupName", "กลุ่มสินค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BrandName", "ยี่ห้อสินค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Model", "รุ่น", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Accessory", "อุปกรณ์ที่นำมา", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Condition", "เงื่อนไขการรับซ่อม", "AngsanaUPC", iSize, 1, "");
                // The condition text is drawn two points smaller than the other labels, so it is
                // 12 on a 9x5.5 slip and 14 on a 9x11 page.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ConditionDetail", "", "AngsanaUPC", iSize - 2, 3, "Value in Object Text has no effect (Text from rpcomment.txt)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งสินค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SenderConfirm", "(ลูกค้า)", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับสินค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Returner", "ผู้รับสินค้าคืน", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReturnerConfirm", "(ลูกค้า)", "AngsanaUPC", iSize, 3, "");
            }
            else if ((ObjectType == 3) || (ObjectType == 4))
            {
                // Return pages carry the receive and return dates, the returned product, the cost
                // charged to the customer and the money returned.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReceiveDate", "วันที่รับของจากลูกค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReturnDate", "วันที่ส่งคืนให้ลูกค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReturnProductName", "สินค้าที่ส่งคืน", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReturnSerialNumber", "Return Serial Number", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "RepairCost", "ค่าเปลี่ยนสินค้าที่ต้องเรียกเก็บจากลูกค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyReturn", "เงินที่คืนให้ลูกค้า", "AngsanaUPC", iSize, 3, "");
                // On return pages the Receiver label has the same text that receive pages use for
                // Returner.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับสินค้าคืน", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReceiverConfirm", "(ลูกค้า)", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งสินค้า", "AngsanaUPC", iSize, 3, "");
            }
            else
            {
                // Supplier pages get only the two signature labels in addition to the shared ones.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งสินค้า", "AngsanaUPC", iSize, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับสินค้า", "AngsanaUPC", iSize, 3, "");
            }
        }

        /// <summary>
        /// Reads the layout row of one field from the PrintFormD rows loaded for the block page.
        /// A field without a row gets ShowOrHide 1 and is not drawn.
        /// </summary>
        private void GetPositionBlock(string PosName, out RectangleF RectOut, float WidthFactor, float HeightFactor, out Font FontOut, out int ShowOrHide)
        {
            // Only the first row with a matching PosName is used. A field with no row keeps the
            // default rectangle and is reported as hidden.
            DataRow[] rows = PrintFormDDataSet.Tables["PrintFormD"].Select("PosName = '" + PosName + "'");
            string sFontName = "";
            // With no layout row, the font name stays empty and the size and style stay at 16
            // point Regular.
            int iFontSize = 16;
            FontStyle Style = FontStyle.Regular;
            RectOut = new RectangleF();
            // Callers draw a field only when ShowOrHide is 0, so any other stored value hides it
            // too.
            ShowOrHide = 1;
            if (rows.Length > 0)
            {
                // Stored positions are in layout units and are scaled to device units. For
                // example, a clip width of 850 with m_lPageWidth 849 gives a factor of 1.0, so
                // PosX 100 stays 100; a clip width of 425 would make it 50.
                RectOut = new RectangleF(WidthFactor * Convert.ToInt32(rows[0]["PosX"]), HeightFactor * Convert.ToInt32(rows[0]["PosY"]),
                    WidthFactor * Convert.ToInt32(rows[0]["PosWidth"]), HeightFactor * Convert.ToInt32(rows[0]["PosHeight"]));
                sFontName = Convert.ToString(rows[0]["FontName"]).TrimEnd();
                iFontSize = Convert.ToInt32(rows[0]["FontSize"]);
                Style = myClass.GetFontStyleFromFontStyleAndEffectValue(Convert.ToInt32(rows[0]["FontStyleValue"]), Convert.ToInt32(rows[0]["FontEffectValue"]));
                ShowOrHide = Convert.ToInt32(rows[0]["ShowOrHide"]);
            }
            // If building the font throws, the same size and style are used with Microsoft Sans
            // Serif, so a bad font name in a layout row never stops the page.
            try
            {
                FontOut = new Font(sFontName, iFontSize, Style);
            }
            catch
            {
                FontOut = new Font("Microsoft Sans Serif", iFontSize, Style);
            }
        }

        /// <summary>
        /// Prints the customer receive slip on the user's own layout (PrintForm type 6), one page.
        /// </summary>
        private void PD_PrintPageBlock(object sender, PrintPageEventArgs ev)
        {
            RectangleF rec1;
            Font fText;
            int iShow;
            // The factors turn layout units into units of the printable area. Adding 1 to the
            // stored page size keeps the divisor above zero when the size is 0.
            float WidthFactor = ev.Graphics.VisibleClipBounds.Width / (m_lPageWidth + 1);
            float HeightFactor = ev.Graphics.VisibleClipBounds.Height / (m_lPageHeight + 1);
            string sText;

            GetPositionBlock("Logo", out rec1, WidthFactor, HeightFactor, out fText, out iShow);
            if (iShow == 0)
            {
                Image img = null;
                try
                {
                    // The logo file is looked up in the current working directory. Only a missing
                    // file is caught; any other exception from loading is not caught here.
                    img = Image.FromFile(Directory.GetCurrentDirectory() + "\\" + myClass.m_strLogoImageName);
                }
                catch (FileNotFoundException) { }
                if (img != null)
                {
                    float imgW = img.Width;
                    float imgH = img.Height;
                    // The logo is shrunk to fit while keeping its aspect ratio: first to the
                    // height, then to the width, and it is never enlarged. For example, a 600x100
                    // image in a 300x100 box keeps its height, then becomes 300x50.
                    if (imgH > rec1.Height)
                    {
                        imgW = imgW * rec1.Height / imgH;
                        imgH = rec1.Height;
                    }
                    if (imgW > rec1.Width)
                    {
                        imgH = imgH * rec1.Width / imgW;
                        imgW = rec1.Width;
                    }
                    ev.Graphics.DrawImage(img, rec1.X, rec1.Y, imgW, imgH);
                }
            }

            // The bill text is the branch number, a dash, and either the repair ID or the bill
            // number. For example, branch 2 with no bill number and ID 15 gives "2-15".
            if (sBillNumber == "")
            {
                sText = lBranchNumber.ToString() + "-" + lID.ToString();
            }
            else
            {
                sText = lBranchNumber.ToString() + "-" + sBillNumber;
            }
            // Phone and mobile numbers are joined with a comma, or only the one present is used.
            // For example, "02-111" and "081-222" give "02-111, 081-222"; if both are empty the
            // text is empty.
            string sTel = sCustomerTel;
            if (sCustomerMobile != "")
            {
                sTel = (sTel != "") ? sTel + ", " + sCustomerMobile : sCustomerMobile;
            }
            string sShopTelText = sShopTel;
            // Each pair is a PrintFormD PosName and the text drawn in its rectangle. A pair with
            // no layout row, or with a row that is not shown, draws nothing. The date is written
            // as day/month/year with the 24-hour time in brackets.
            string[,] fields = {
                { "BillNumber", sText },
                { "DocDate", dtDateStart.ToString("dd/MM/yyyy (HH:mm)") },
                { "ShopName", sShopName },
                { "BranchName", sBranchName },
                { "ShopAddress", sShopAddress },
                { "ShopTel", sShopTelText },
                { "ShopFax", sShopFax },
                { "CustomerName", sCustomerName },
                { "CustomerAddress", sCustomerAddress },
                { "CustomerTel", sTel },
                { "ProductName", sProductName },
                { "GroupName", sGroupName },
                { "BrandName", sBrandName },
                { "Model", sModel },
                { "SN", sSN },
                { "Accessory", sAccessory },
                { "Symptom", sSymptom },
                { "VoidShop", sVoidShop },
                { "Comment", sComment } };
            // Every field makes its own Select on the layout table and creates its own Font.
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                GetPositionBlock(fields[i, 0], out rec1, WidthFactor, HeightFactor, out fText, out iShow);
                if (iShow == 0)
                {
                    // Because a rectangle is given, text that is too long wraps inside it and
                    // whatever does not fit is clipped. sfLeft is the form's shared StringFormat.
                    ev.Graphics.DrawString(fields[i, 1], fText, Brushes.Black, rec1, sfLeft);
                }
            }
            // The slip is always a single page.
            ev.HasMorePages = false;
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens fPrintBarcode with one label for each serial number of the selected repair jobs.
        /// </summary>
        private void btPrintBarcodeSN_Click(object sender, System.EventArgs e)
        {
            if (dtG01.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ Barcode Serial Number ก่อนกดปุ่ม Print Barcode Serial !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // One connection and one command serve the whole loop. The @PN parameter is added
            // once, and only its value changes for each row.
            SqlConnection cnDB = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmDB = cnDB.CreateCommand();
            SqlDataReader rd;
            fPrintBarcode fPrintBarcode1 = new fPrintBarcode();
            fPrintBarcode1.myClass = myClass;
            fPrintBarcode1.lLoginONumber = lLoginONumber;
            bool bOK = true;
            string sMessage = "";

            this.Cursor = Cursors.WaitCursor;
            try
            {
                cnDB.Open();
                cmDB.CommandText = "SELECT Product.ProductCode,RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Warranty,RTRIM(Product.Comment) AS 'Comment' FROM Product WHERE Product.PN = @PN";
                cmDB.Parameters.Add("@PN", SqlDbType.Int);
                for (int i = 0; i < dtG01.SelectedItems.Count; i++)
                {
                    Janus.Windows.GridEX.GridEXRow gRow = dtG01.SelectedItems[i].GetRow();
                    // The serial number comes from the grid row, not from the database, and
                    // trailing spaces are trimmed off.
                    string sSNRow = Convert.ToString(gRow.Cells["SN"].Value).TrimEnd();
                    // Jobs without a serial number get no label.
                    if (sSNRow == "")
                    {
                        continue;
                    }
                    // The product is looked up by PN. A job whose PN has no Product row gets no
                    // label, even when it has a serial number.
                    cmDB.Parameters["@PN"].Value = Convert.ToInt32(gRow.Cells["PN"].Value);
                    rd = cmDB.ExecuteReader();
                    if (rd.Read())
                    {
                        DataRow row = fPrintBarcode1.BarcodeDataSet.Tables["Barcode"].NewRow();
                        row["PN"] = Convert.ToInt32(gRow.Cells["PN"].Value);
                        row["ProductCode"] = Convert.ToString(rd["ProductCode"]).TrimEnd();
                        row["Barcode"] = Convert.ToString(rd["Barcode"]).TrimEnd();
                        row["Name"] = Convert.ToString(rd["Name"]).TrimEnd();
                        row["SN"] = sSNRow;
                        // Each serial gets exactly one label, and the small unit is used as the
                        // large unit with a ratio of 1.
                        row["Number"] = 1;
                        row["LUnit"] = Convert.ToString(rd["SUnit"]).TrimEnd();
                        row["NumSPerLUnit"] = 1;
                        // Null prices and warranty become 0, so the barcode table never receives
                        // DBNull in these columns.
                        row["Price1"] = rd.IsDBNull(rd.GetOrdinal("Price1")) ? 0 : Convert.ToDecimal(rd["Price1"]);
                        row["Price2"] = rd.IsDBNull(rd.GetOrdinal("Price2")) ? 0 : Convert.ToDecimal(rd["Price2"]);
                        row["Price3"] = rd.IsDBNull(rd.GetOrdinal("Price3")) ? 0 : Convert.ToDecimal(rd["Price3"]);
                        row["Warranty"] = rd.IsDBNull(rd.GetOrdinal("Warranty")) ? 0 : Convert.ToInt32(rd["Warranty"]);
                        row["Comment"] = Convert.ToString(rd["Comment"]).TrimEnd();
                        row["Location"] = "";
                        fPrintBarcode1.BarcodeDataSet.Tables["Barcode"].Rows.Add(row);
                    }
                    // The reader must be closed before the next ExecuteReader on the same
                    // connection, because a second open reader would throw.
                    rd.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop. Rows added before it stay in fPrintBarcode1, but
                // that form is not shown.
                bOK = false;
                sMessage = ex.Message;
            }
            // The connection is closed on success or failure; closing a connection that never
            // opened is harmless.
            cnDB.Close();
            this.Cursor = Cursors.Default;

            if (!bOK)
            {
                // With no error and no rows, every selected job lacked a serial number or a
                // matching product.
                MessageBox.Show(sMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (fPrintBarcode1.BarcodeDataSet.Tables["Barcode"].Rows.Count == 0)
            {
                MessageBox.Show("รายการที่เลือกไม่มี Serial Number !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The barcode form's mode, grid column widths, item count text and label total are
                // all set up before it is shown modally.
                fPrintBarcode1.m_iMode = 2;
                fPrintBarcode1.dtG01.AutoSizeColumns();
                fPrintBarcode1.lbNumberItems.Text = fPrintBarcode1.dtG01.RowCount.ToString() + " รายการ";
                fPrintBarcode1.CalTotalNumLabel();
                fPrintBarcode1.ShowDialog();
            }
        }

        /// <summary>
        /// Prints the list of the selected repair jobs of one customer (receive list), as
        /// btPrintPackingList_Click does for one supplier.
        /// </summary>
        private void btPrintReceiveList_Click(object sender, System.EventArgs e)
        {
            // Found carries success through each stage, and sMessage is set only when something
            // fails. Cancelling the printer dialog clears Found but leaves the message empty, so
            // no box appears.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            bool Found = true;
            string sMessage = "";
            long lRepairID;
            long lBranch = 0;
            long lCustomerNumber = 0;
            fRepairCustomerReceiveListPrintSelect fPrintSelect = new fRepairCustomerReceiveListPrintSelect();
            DataRow myDataRow;

            if (dtG01.SelectedItems.Count == 0)
            {
                Found = false;
                sMessage = "กรุณาเลือกรายการในตาราง รายการของซ่อม ที่เป็นของลูกค้ารายเดียวกัน\nก่อนกดปุ่ม Print Receive List For Customer";
            }

            if (Found)
            {
                this.Cursor = Cursors.WaitCursor;
                myConnection.Open();
                // The table is emptied before it is refilled, so pressing the button again never
                // adds to old rows. The old contents are lost even when the checks below fail.
                ReceiveListDataSet.Tables["ReceiveList"].Rows.Clear();
                // The outer joins keep a repair whose product or customer row is missing. Missing
                // text columns then become "" through Convert.ToString.
                myCommand.CommandText = "SELECT Repair.Status,Repair.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(Repair.SN) AS 'SN',Repair.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Customer.Tel) AS 'CustomerTel',RTRIM(Customer.Mobile) AS 'CustomerMobile',RTRIM(Customer.Address) AS 'CustomerAddress',RTRIM(Repair.GroupBillNumber) AS 'GroupBillNumber',Repair.DateStart,RTRIM(Repair.VoidShop) AS 'VoidShop',RTRIM(Repair.Symtom) AS 'Symtom',RTRIM(Repair.Comment) AS 'Comment' FROM Repair LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber WHERE Repair.Branch = @Branch AND Repair.ID = @ID";
                myCommand.Parameters.Add("@Branch", SqlDbType.Int);
                myCommand.Parameters.Add("@ID", SqlDbType.Int);
                // The loop stops at the first pass that clears Found, whether the cause is a
                // branch mismatch, a cancelled job, a different customer or a missing repair.
                for (int i = 0; (i < dtG01.SelectedItems.Count) && Found; i++)
                {
                    lRepairID = Convert.ToInt32(dtG01.SelectedItems[i].GetRow().Cells["ID"].Value);
                    // The first selected row fixes the branch, and every later row must have the
                    // same one. For example, rows from branches 1 and 2 stop before the second
                    // lookup.
                    if (i == 0)
                    {
                        lBranch = Convert.ToInt32(dtG01.SelectedItems[i].GetRow().Cells["Branch"].Value);
                    }
                    else if (lBranch != Convert.ToInt32(dtG01.SelectedItems[i].GetRow().Cells["Branch"].Value))
                    {
                        Found = false;
                        sMessage = "ไม่สามารถพิมพ์ Receive List For Customer ได้\nเนื่องจาก รายการที่เลือกไม่ใช่รายการของสาขาเดียวกัน !";
                        break;
                    }
                    myCommand.Parameters["@Branch"].Value = lBranch;
                    myCommand.Parameters["@ID"].Value = lRepairID;
                    myReader = myCommand.ExecuteReader();
                    if (myReader.Read())
                    {
                        // Any non-null Status means the job was cancelled, and such a job blocks
                        // printing.
                        if (!myReader.IsDBNull(myReader.GetOrdinal("Status")))
                        {
                            Found = false;
                            sMessage = "Repair ID = " + lRepairID.ToString() + "\nได้ถูกยกเลิกไปแล้ว \nโปรแกรมไม่สามารถพิมพ์ Receive List For Customer ได้!";
                        }
                        // Only the first job supplies the customer details that are printed. Its
                        // mobile number is appended to sCustomerTel here, in the same way
                        // PD_PrintPageBlock joins them.
                        if (i == 0)
                        {
                            lCustomerNumber = Convert.ToInt32(myReader["CustomerNumber"]);
                            sCustomerName = Convert.ToString(myReader["CustomerName"]).TrimEnd();
                            sCustomerTel = Convert.ToString(myReader["CustomerTel"]).TrimEnd();
                            string sMobile = Convert.ToString(myReader["CustomerMobile"]).TrimEnd();
                            if (sMobile != "")
                            {
                                sCustomerTel = (sCustomerTel != "") ? sCustomerTel + ", " + sMobile : sMobile;
                            }
                            sCustomerAddress = Convert.ToString(myReader["CustomerAddress"]).TrimEnd();
                            sGroupBillNumber = Convert.ToString(myReader["GroupBillNumber"]).TrimEnd();
                            // The send date printed on the list is the DateStart of the first
                            // selected job.
                            dtDateSend = Convert.ToDateTime(myReader["DateStart"]);
                        }
                        else if (Convert.ToInt32(myReader["CustomerNumber"]) != lCustomerNumber)
                        {
                            Found = false;
                            sMessage = "ไม่สามารถพิมพ์ Receive List For Customer ได้\nเนื่องจาก รายการที่เลือกไม่ใช่รายการของลูกค้ารายเดียวกัน !";
                        }
                        // The row is still added when this pass has just failed a check. The loop
                        // then ends and nothing is printed.
                        myDataRow = ReceiveListDataSet.Tables["ReceiveList"].NewRow();
                        myDataRow["ID"] = lRepairID;
                        myDataRow["PN"] = Convert.ToInt32(myReader["PN"]);
                        myDataRow["ProductName"] = Convert.ToString(myReader["ProductName"]).TrimEnd();
                        myDataRow["SN"] = Convert.ToString(myReader["SN"]).TrimEnd();
                        myDataRow["VoidShop"] = Convert.ToString(myReader["VoidShop"]).TrimEnd();
                        myDataRow["Symtom"] = Convert.ToString(myReader["Symtom"]).TrimEnd();
                        myDataRow["Comment"] = Convert.ToString(myReader["Comment"]).TrimEnd();
                        ReceiveListDataSet.Tables["ReceiveList"].Rows.Add(myDataRow);
                    }
                    else
                    {
                        // A grid row whose repair is no longer in the database stops the whole
                        // list.
                        Found = false;
                        sMessage = "ไม่พบข้อมูล Repair ID = " + lRepairID.ToString() + " ในระบบ\nโปรแกรมไม่สามารถทำรายการต่อได้!";
                    }
                    myReader.Close();
                }
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }

            if (Found)
            {
                fPrintSelect.myClass = myClass;
                // The printer, preview and comment options are asked for only after every selected
                // job has passed the checks.
                if (fPrintSelect.ShowDialog() != DialogResult.OK)
                {
                    Found = false;
                }
            }

            if (Found)
            {
                this.Cursor = Cursors.WaitCursor;
                // lBranchNumber is the form field the page handlers use to build the bill number,
                // so it is set before printing.
                lBranchNumber = lBranch;
                // The @Branch and @ID parameters are cleared so they do not stay attached to the
                // reused command for the branch query.
                myCommand.Parameters.Clear();
                myCommand.CommandText = "SELECT RTRIM(Branch.Name) AS 'Name',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Branch.Address) AS 'Address',RTRIM(Branch.Tel) AS 'Tel',RTRIM(Branch.Fax) AS 'Fax' FROM Branch WHERE Branch.BranchNumber = @BranchNumber";
                myCommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                myConnection.Open();
                myReader = myCommand.ExecuteReader();
                // If the branch is not found, the shop fields keep whatever values they already
                // had.
                if (myReader.Read())
                {
                    sShopName = Convert.ToString(myReader["Name"]).TrimEnd();
                    sBranchName = Convert.ToString(myReader["BranchName"]).TrimEnd();
                    sShopAddress = Convert.ToString(myReader["Address"]).TrimEnd();
                    sShopTel = Convert.ToString(myReader["Tel"]).TrimEnd();
                    sShopFax = Convert.ToString(myReader["Fax"]).TrimEnd();
                }
                myReader.Close();
                myConnection.Close();
                this.Cursor = Cursors.Default;

                // StandardPrintController prints without the page-progress dialog.
                StandardPrintController PrintController = new StandardPrintController();
                PrintDocument PD = new PrintDocument();
                PD.PrinterSettings.PrinterName = fPrintSelect.cbPrinter.Text;
                PD.PrintController = PrintController;
                bRepairCustomerReceiveListPrintComment = fPrintSelect.cbPrintComment.Checked;
                // The page handler reads and advances these counters across its PrintPage calls,
                // so they must be reset before each print job, including a preview.
                iCountLine = 1;
                iCountItem = 0;
                iCountPage = 1;
                PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageReceiveList9x11);
                try
                {
                    // The preview renders through the same PrintPage handler, so the counters set
                    // above serve either path.
                    if (fPrintSelect.cbPrintPreview.Checked)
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
                catch (Exception exp)
                {
                    // Any printing failure is reported through the shared message box below.
                    Found = false;
                    sMessage = exp.Message;
                }
            }
            if (!Found && (sMessage != ""))
            {
                MessageBox.Show(sMessage, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Enter and KeyPress: Enter moves along the tab order
        private void tbRepairID_Enter(object sender, System.EventArgs e)
        {
            tbRepairID.SelectAll();
        }

        private void tbRepairID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys that myClass.CheckNumber rejects are swallowed. Enter still moves the focus
            // even if it was swallowed.
            if (!myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbBillNumber.Focus();
            }
        }

        private void tbRepairID_Leave(object sender, System.EventArgs e)
        {
            tbRepairIDLeave();
        }

        /// <summary>
        /// Empty text becomes "0" (search without an ID); otherwise leading zeros are dropped.
        /// </summary>
        private void tbRepairIDLeave()
        {
            // For example, "007" becomes "7" and empty text becomes "0". A number beyond the Int32
            // range makes Convert.ToInt32 throw an OverflowException here.
            if (tbRepairID.Text == "")
                tbRepairID.Text = "0";
            else
                tbRepairID.Text = Convert.ToInt32(tbRepairID.Text).ToString();
        }

        private void tbBillNumber_Enter(object sender, System.EventArgs e)
        {
            tbBillNumber.SelectAll();
        }

        private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The text boxes from here on filter characters through myClass.CheckString and pass
            // the focus on in tab order when Enter is pressed.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbGroupBillNumber.Focus();
            }
        }

        private void tbGroupBillNumber_Enter(object sender, System.EventArgs e)
        {
            tbGroupBillNumber.SelectAll();
        }

        private void tbGroupBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbCustomerName.Focus();
            }
        }

        private void tbCustomerName_Enter(object sender, System.EventArgs e)
        {
            tbCustomerName.SelectAll();
        }

        private void tbCustomerName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbCustomerTel.Focus();
            }
        }

        private void tbProductName_Enter(object sender, System.EventArgs e)
        {
            tbProductName.SelectAll();
        }

        private void tbProductName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                cbProductGroup.Focus();
            }
        }

        private void cbProductGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbBrand.Focus();
            }
        }

        /// <summary>
        /// A chosen product group narrows the brand list to the brands of that group, keeping the
        /// chosen brand when the group still has it (as in the other forms with these lists).
        /// </summary>
        private void cbProductGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The handler acts only while m_bDocbProductGroupSelectedIndexChanged is true;
            // otherwise a group change leaves the brand list untouched.
            if (m_bDocbProductGroupSelectedIndexChanged)
            {
                long ProductGroupID;
                long BrandID;
                DataRow drow;

                this.Cursor = Cursors.WaitCursor;
                ProductGroupID = Convert.ToInt32(cbProductGroup.SelectedValue);
                // The current brand is read before the list is reloaded, because reloading the
                // list changes cbBrand's selection.
                BrandID = Convert.ToInt32(cbBrand.SelectedValue);
                // The placeholder and the reselection happen only when myClass reports that it
                // refilled the Brand table for the group.
                if (myClass.GetRelationsBrandAndProductGroup(ProductGroupID, BrandDataSet.Tables["Brand"]))
                {
                    // A row with ID 0 and the text tBrandName goes on top of the list, so 0 stands
                    // for no brand chosen.
                    drow = BrandDataSet.Tables["Brand"].NewRow();
                    drow["ID"] = 0;
                    drow["Name"] = tBrandName;
                    BrandDataSet.Tables["Brand"].Rows.InsertAt(drow, 0);
                    // For example, if brand 7 is not among the brands of the new group, the box
                    // falls back to the placeholder 0.
                    if (BrandDataSet.Tables["Brand"].Select("ID = " + BrandID.ToString()).Length > 0)
                    {
                        cbBrand.SelectedValue = (int)BrandID;
                    }
                    else
                    {
                        cbBrand.SelectedValue = 0;
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void cbBrand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tbModel.Focus();
            }
        }

        private void tbModel_Enter(object sender, System.EventArgs e)
        {
            tbModel.SelectAll();
        }

        private void tbModel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // The serial fields are hidden when serial numbers are off.
                if (tbSerialNumber.Enabled)
                {
                    tbSerialNumber.Focus();
                }
                else
                {
                    tbSupplierName.Focus();
                }
            }
        }

        private void tbSerialNumber_Enter(object sender, System.EventArgs e)
        {
            tbSerialNumber.SelectAll();
        }

        private void tbSerialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // From the serial number, Enter goes to the return serial number box.
                tbReturnSerialNumber.Focus();
            }
        }

        private void tbSupplierName_Enter(object sender, System.EventArgs e)
        {
            tbSupplierName.SelectAll();
        }

        private void tbSupplierName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // From the supplier name, Enter goes to the comment box.
                tbComment.Focus();
            }
        }

        private void cbType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The repair status box is hidden during a serial search.
                if (cbRepairStatus.Visible)
                {
                    // Enter skips the repair status box when it is not visible.
                    cbRepairStatus.Focus();
                }
                else
                {
                    cbStatus.Focus();
                }
            }
        }

        private void cbRepairStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbStatus.Focus();
            }
        }
        #endregion
    }
}

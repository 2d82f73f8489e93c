/*
 * Builds barcode label lists from a selected purchase bill, opens a bill in fBuy for editing or
 * price editing, fills the expiry-lot grid, and handles the Enter-key and focus behaviour of the
 * search fields. The two print handlers read the bill's lines (BuyD) or serial numbers (BuySN)
 * into a local DataSet, copy them into the Barcode table of a new fPrintBarcode's BarcodeDataSet,
 * and show that form modally with m_iMode 1 or 2. Edit and Edit Price both run
 * CheckSelectedOwnBranchBill first, then their own database gate (CheckCanDelete or
 * CheckCanEditPrice), and finally ShowBuyAndReload, which searches again only when fBuy reports a
 * save. ShowExpire copies matching rows from ExpireDataSet into ExpireShowDataSet for whichever
 * product grid triggered it. Each database method creates its own SqlConnection from
 * myClass.ConnectionString rather than sharing one.
 */
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fBuyDetail : Form
    {
        /// <summary>
        /// Builds product labels for every line of the chosen bill. Set lines are expanded into
        /// their components, lines are merged by product and unit, and the result is shown in
        /// fPrintBarcode. A query failure shows the exception text and opens no form.
        /// </summary>
        private void btPrintBarcode_Click(object sender, EventArgs e)
        {
            // Exactly one selected bill is required; zero or several selected rows only show the
            // guide message below.
            if (dtGBuy.SelectedItems.Count == 1)
            {
                // Button2 (No) is the default, so pressing Enter on the prompt does not start
                // printing.
                if (MessageBox.Show("คุณต้องพิมพ์ Barcode Product จากใบซื้อที่เลือกไว้ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // One connection and one command serve the BuyD query and every ProductUnit
                    // lookup in the loop. The connection therefore stays open until the loop ends.
                    SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
                    SqlCommand sqlCommand = sqlConnection.CreateCommand();
                    long branchNumber = 0;
                    long buyNumber = 0;
                    bool succeeded = true;
                    string message = "";
                    DataSet dataSet = new DataSet();
                    // Branch and bill numbers come from the grid's current row (dtGBuy.Row), not
                    // from SelectedItems.
                    branchNumber = Convert.ToInt32(this.dtGBuy.GetRow(this.dtGBuy.Row).Cells["BranchNumber"].Value);
                    buyNumber = Convert.ToInt32(this.dtGBuy.GetRow(this.dtGBuy.Row).Cells["BuyNumber"].Value);
                    // The print form is created before the query so that rows can be added to its
                    // Barcode table during the loop. It is shown only if the query succeeded.
                    fPrintBarcode fPrintBarcode = new fPrintBarcode();
                    fPrintBarcode.myClass = this.myClass;
                    fPrintBarcode.lLoginONumber = this.lLoginONumber;
                    this.Cursor = Cursors.WaitCursor;
                    long pn = 0;
                    string comment = "";
                    string productCode = "";
                    string barcode = "";
                    decimal number = 0;
                    string name = "";
                    string sUnit = "";
                    decimal numSPerLUnit = 1;
                    decimal price1 = 0;
                    decimal price2 = 0;
                    decimal price3 = 0;
                    string lUnit = "";
                    long item = 0;
                    long sItem = 0;
                    DataRow[] dataRows = null;
                    int ordinal = 0;
                    long warranty = 0;
                    bool canPrint = true;
                    try
                    {
                        sqlConnection.Open();
                        // The left joins keep a BuyD line even when its product, colour, size or
                        // location row is missing. Missing text columns then read as empty strings
                        // through Convert.ToString. Rows come ordered by Item, then SItem.
                        sqlCommand.CommandText = "SELECT BuyD.Type,BuyD.Item,BuyD.SItem,BuyD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',BuyD.Number,RTRIM(Product.SUnit) AS 'SUnit',RTRIM(BuyD.LUnit) AS 'LUnit',Product.Price1,Product.Price2,Product.Price3,Product.Warranty,RTRIM(ProductLocation.Location) AS 'Location',RTRIM(Product.Comment) AS 'Comment' FROM BuyD LEFT OUTER JOIN Product ON BuyD.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductLocation ON ProductLocation.PN = BuyD.PN  AND ProductLocation.BranchNumber = BuyD.BranchNumber WHERE BuyD.BranchNumber = @BranchNumber AND BuyD.BuyNumber = @BuyNumber ORDER BY BuyD.Item ASC, BuyD.SItem ASC";
                        sqlCommand.Parameters.AddWithValue("@BranchNumber", branchNumber);
                        sqlCommand.Parameters.AddWithValue("@BuyNumber", buyNumber);
                        SqlDataAdapter dataAdapter = new SqlDataAdapter();
                        dataAdapter.SelectCommand = sqlCommand;
                        dataSet.Clear();
                        dataAdapter.Fill(dataSet, "BuyD");
                        dataAdapter.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // On failure the row loop is skipped, the connection is closed, and the
                        // message is shown after the cursor is restored.
                        succeeded = false;
                        message = ex.Message;
                    }
                    if (succeeded)
                    {
                        // One pass per BuyD line. Each line either adds a new label row, adds its
                        // count to an existing row, or is skipped.
                        for (int rowIndex = 0; rowIndex < dataSet.Tables["BuyD"].Rows.Count; ++rowIndex)
                        {
                            // Reset for each line so that a skipped set header does not also block
                            // the following component lines.
                            canPrint = true;
                            // A fresh row is made on every pass but is added to the table only
                            // when no row for the same PN and LUnit exists yet.
                            DataRow row = fPrintBarcode.BarcodeDataSet.Tables["Barcode"].NewRow();
                            long type = Convert.ToInt32(dataSet.Tables["BuyD"].Rows[rowIndex]["Type"]);
                            item = Convert.ToInt32(dataSet.Tables["BuyD"].Rows[rowIndex]["Item"]);
                            sItem = Convert.ToInt32(dataSet.Tables["BuyD"].Rows[rowIndex]["SItem"]);
                            pn = Convert.ToInt32(dataSet.Tables["BuyD"].Rows[rowIndex]["PN"]);
                            productCode = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["ProductCode"]).TrimEnd();
                            barcode = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["Barcode"]).TrimEnd();
                            name = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["Name"]).TrimEnd();
                            string colorName = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["ProductColorName"]).TrimEnd();
                            string sizeName = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["ProductSizeName"]).TrimEnd();
                            // The cast to long drops any fraction before the count is used, e.g.
                            // 2.75 becomes 2.
                            number = (long)Convert.ToDecimal(dataSet.Tables["BuyD"].Rows[rowIndex]["Number"]);
                            sUnit = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["SUnit"]).TrimEnd();
                            lUnit = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["LUnit"]).TrimEnd();
                            // Reset to 1 for each line so that a base-unit line does not inherit
                            // the conversion factor looked up for an earlier line.
                            numSPerLUnit = 1;
                            if (dataSet.Tables["BuyD"].Rows[rowIndex]["Price1"] != DBNull.Value)
                                price1 = Convert.ToDecimal(dataSet.Tables["BuyD"].Rows[rowIndex]["Price1"]);
                            if (dataSet.Tables["BuyD"].Rows[rowIndex]["Price2"] != DBNull.Value)
                                price2 = Convert.ToDecimal(dataSet.Tables["BuyD"].Rows[rowIndex]["Price2"]);
                            if (dataSet.Tables["BuyD"].Rows[rowIndex]["Price3"] != DBNull.Value)
                                price3 = Convert.ToDecimal(dataSet.Tables["BuyD"].Rows[rowIndex]["Price3"]);
                            if (dataSet.Tables["BuyD"].Rows[rowIndex]["Warranty"] != DBNull.Value)
                                warranty = Convert.ToInt32(dataSet.Tables["BuyD"].Rows[rowIndex]["Warranty"]);
                            // Comment and location are set to "" when null, so a value from the
                            // previous line is not carried over.
                            if (!dataSet.Tables["BuyD"].Rows[rowIndex].IsNull("Comment"))
                                comment = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["Comment"]).TrimEnd();
                            else
                                comment = "";
                            string location;
                            if (!dataSet.Tables["BuyD"].Rows[rowIndex].IsNull("Location"))
                                location = Convert.ToString(dataSet.Tables["BuyD"].Rows[rowIndex]["Location"]).TrimEnd();
                            else
                                location = "";
                            // For Type 1 (set) lines, the header line (SItem 0) prints nothing.
                            // Each component line's count is multiplied by the header's count.
                            // Example: header Number 3, component Number 2, giving 6 labels for
                            // that component.
                            if (type == 1L)
                            {
                                if (sItem != 0L)
                                {
                                    // The header is found in the already loaded BuyD table by the
                                    // same Item with SItem 0. If no header row exists, setNumber
                                    // stays 1 and the component count is unchanged.
                                    dataRows = dataSet.Tables["BuyD"].Select("Item = " + item.ToString() + " AND SItem = 0");
                                    decimal setNumber = 1;
                                    if (dataRows.Length != 0)
                                        setNumber = Convert.ToDecimal(dataRows[0]["Number"]);
                                    number *= setNumber;
                                    // The product of the two counts is truncated again to a whole
                                    // number.
                                    number = (long)number;
                                }
                                else
                                    canPrint = false;
                            }
                            if (canPrint)
                            {
                                // When the line's unit differs from the product's small unit, the
                                // ProductUnit row for this PN and LUnit supplies the barcode,
                                // NumSPerLUnit and the three prices. If there is no such row, the
                                // product's own barcode and prices stay in effect with
                                // NumSPerLUnit 1.
                                if (sUnit != lUnit)
                                {
                                    sqlCommand.CommandText = "SELECT RTRIM(ProductUnit.Barcode) AS 'Barcode',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3 FROM ProductUnit WHERE ProductUnit.PN = @PN AND ProductUnit.LUnit = @LUnit";
                                    // The command still carries @BranchNumber and @BuyNumber from
                                    // the BuyD query, so its parameters are cleared before the
                                    // lookup's own parameters are added.
                                    sqlCommand.Parameters.Clear();
                                    sqlCommand.Parameters.AddWithValue("@PN", pn);
                                    sqlCommand.Parameters.AddWithValue("@LUnit", lUnit);
                                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                                    if (sqlDataReader.Read())
                                    {
                                        ordinal = sqlDataReader.GetOrdinal("Barcode");
                                        // A null unit barcode keeps the product barcode already
                                        // read for this line.
                                        if (!sqlDataReader.IsDBNull(ordinal))
                                            barcode = sqlDataReader.GetString(ordinal).TrimEnd();
                                        ordinal = sqlDataReader.GetOrdinal("NumSPerLUnit");
                                        numSPerLUnit = sqlDataReader.GetDecimal(ordinal);
                                        ordinal = sqlDataReader.GetOrdinal("Price1");
                                        price1 = sqlDataReader.GetDecimal(ordinal);
                                        ordinal = sqlDataReader.GetOrdinal("Price2");
                                        price2 = sqlDataReader.GetDecimal(ordinal);
                                        ordinal = sqlDataReader.GetOrdinal("Price3");
                                        price3 = sqlDataReader.GetDecimal(ordinal);
                                    }
                                    // The reader must be closed before the next line's lookup,
                                    // because a SqlConnection without MARS allows only one open
                                    // reader at a time.
                                    sqlDataReader.Close();
                                }
                                // Only Type 0 and Type 1 lines become labels. A line of any other
                                // type is read but never added.
                                if (type == 0L || type == 1L)
                                {
                                    // Labels are merged by PN and LUnit. Example: two lines for PN
                                    // 5 in unit BOX with counts 3 and 4 end up as one row with
                                    // Number 7.
                                    dataRows = fPrintBarcode.BarcodeDataSet.Tables["Barcode"].Select("PN = " + pn.ToString() + " AND LUnit = '" + lUnit + "'");
                                    if (dataRows.Length != 0)
                                    {
                                        decimal oldNumber = Convert.ToDecimal(dataRows[0]["Number"]);
                                        // The merged count is the existing row's Number plus this
                                        // line's already expanded count. The other fields of the
                                        // existing row keep the values from the first line.
                                        number += oldNumber;
                                        dataRows[0]["Number"] = number;
                                    }
                                    else
                                    {
                                        row["PN"] = pn;
                                        row["ProductCode"] = productCode;
                                        row["Barcode"] = barcode;
                                        row["Name"] = name;
                                        row["ProductColorName"] = colorName;
                                        row["ProductSizeName"] = sizeName;
                                        // Product labels carry no serial number. The serial print
                                        // handler fills SN instead.
                                        row["SN"] = "";
                                        row["Number"] = (long)number;
                                        row["LUnit"] = lUnit;
                                        row["NumSPerLUnit"] = numSPerLUnit;
                                        row["Price1"] = price1;
                                        row["Price2"] = price2;
                                        row["Price3"] = price3;
                                        row["Warranty"] = warranty;
                                        row["Comment"] = comment;
                                        row["Location"] = location;
                                        fPrintBarcode.BarcodeDataSet.Tables["Barcode"].Rows.Add(row);
                                    }
                                }
                            }
                        }
                    }
                    // Closed only after the loop, because the ProductUnit lookups inside the loop
                    // use this connection.
                    sqlConnection.Close();
                    this.Cursor = Cursors.Default;
                    if (succeeded)
                    {
                        // Mode 1 marks the list as product labels; the serial handler uses mode 2.
                        fPrintBarcode.m_iMode = 1;
                        fPrintBarcode.dtG01.AutoSizeColumns();
                        // The count shown is the number of merged label rows, which can be fewer
                        // than the number of BuyD lines.
                        fPrintBarcode.lbNumberItems.Text = fPrintBarcode.dtG01.RowCount.ToString() + " รายการ";
                        fPrintBarcode.CalTotalNumLabel();
                        fPrintBarcode.ShowDialog();
                    }
                    else
                        MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
                MessageBox.Show("กรุณาเลือกใบซื้อที่ต้องการ พิมพ์ Barcode Product\nเพียง 1 รายการ ก่อนกดปุ่ม Print Barcode Product !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Typing three or more characters into the serial-number box hides and disables the
        /// date-range filter. Example: "AB" keeps the dates visible, while "ABC" hides them.
        /// Deleting back to two characters or fewer restores them.
        /// </summary>
        private void tbSerialNumber_TextChanged(object sender, EventArgs e)
        {
            if (this.tbSerialNumber.Text.Length > 2)
            {
                this.lbStartDate.Visible = false;
                this.dpStartDate.Visible = false;
                this.dpStartDate.Enabled = false;
                this.lbEndDate.Visible = false;
                this.dpEndDate.Visible = false;
                this.dpEndDate.Enabled = false;
                this.cbDateType.Visible = false;
            }
            else
            {
                this.lbStartDate.Visible = true;
                this.dpStartDate.Visible = true;
                this.dpStartDate.Enabled = true;
                this.lbEndDate.Visible = true;
                this.dpEndDate.Visible = true;
                this.dpEndDate.Enabled = true;
                this.cbDateType.Visible = true;
            }
        }

        /// <summary>
        /// Returns true when the bill's prices may be edited. The bill must have a Buy row with
        /// null Status, Approve must not be 1, and no CNSupplier row with null Status may exist for
        /// it. Otherwise ErrorMessage is set to the reason.
        /// </summary>
        private bool CheckCanEditPrice(long BranchNumberIn, long BuyNumberIn, out string ErrorMessage)
        {
            bool canEdit = true;
            SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            long approve = 0;
            ErrorMessage = "";
            this.Cursor = Cursors.WaitCursor;
            // Only the CNSupplier query below sits inside a try block, so an exception from
            // opening the connection or from the Buy query reaches the caller.
            sqlConnection.Open();
            // canEdit is still true here, so this block runs on every call.
            if (canEdit)
            {
                sqlCommand.CommandText = "SELECT Buy.Approve FROM Buy WHERE Buy.BranchNumber=@BranchNumber AND Buy.BuyNumber=@BuyNumber AND Buy.Status IS NULL";
                sqlCommand.Parameters.AddWithValue("@BranchNumber", BranchNumberIn);
                sqlCommand.Parameters.AddWithValue("@BuyNumber", BuyNumberIn);
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                // When no Buy row with null Status matches, the first message is returned and the
                // later checks are skipped.
                if (sqlDataReader.HasRows)
                {
                    // A null Approve leaves approve at 0, which counts as not approved.
                    if (sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
                        approve = sqlDataReader.GetInt32(0);
                }
                else
                {
                    canEdit = false;
                    ErrorMessage = "บิลนี้ได้ถูกยกเลิกไปแล้ว!";
                }
                sqlDataReader.Close();
            }
            // An Approve value of 1 blocks price editing. Any other value lets the check continue.
            if (canEdit && approve == 1)
            {
                canEdit = false;
                ErrorMessage = "เนื่องจากได้มีการ Approve ไปแล้ว !";
            }
            if (canEdit)
            {
                try
                {
                    // The @BranchNumber and @BuyNumber parameters added for the Buy query are
                    // still on the command, which is why none are added here.
                    sqlCommand.CommandText = "SELECT CNSupplier.ID FROM CNSupplier  WHERE CNSupplier.BranchNumber = @BranchNumber AND CNSupplier.BuyNumber = @BuyNumber AND CNSupplier.Status IS NULL";
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    // Any CNSupplier row with null Status for this bill blocks price editing,
                    // whatever its ID.
                    if (sqlDataReader.HasRows)
                    {
                        canEdit = false;
                        ErrorMessage = "มีการลดหนี้จากบิลซื้อใบนี้ไปแล้ว !";
                    }
                    sqlDataReader.Close();
                }
                catch (Exception ex)
                {
                    // A failing CNSupplier query is reported as a refusal carrying the exception
                    // text, not thrown.
                    canEdit = false;
                    ErrorMessage = ex.Message;
                }
            }
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
            return canEdit;
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            this.btEditClick();
        }

        /// <summary>
        /// Opens the selected bill of the user's own branch in fBuy (mode 1): saving there cancels
        /// this bill and writes it again under the same Doc Number, with the next EditCount and
        /// the creator and creation time of the bill.
        /// </summary>
        private void btEditClick()
        {
            long buyNumber = 0;
            long branchNumber = 0;
            long docNumber = 0;
            string message = "";
            // Supplier name and bill number are discarded here because this path does not use them
            // in its messages. CheckCanDelete is a second gate, and its reason gets a prefix
            // below.
            bool canEdit = this.CheckSelectedOwnBranchBill("กรุณาเลือกรายการที่ต้องการ แก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit", out branchNumber, out buyNumber, out docNumber, out _, out _, out message);
            if (canEdit && !this.CheckCanDelete(branchNumber, buyNumber, out message))
            {
                canEdit = false;
                message = "ไม่สามารถแก้ไขรายการ\n" + message;
            }
            if (canEdit)
            {
                fBuy fBuy = new fBuy();
                // Mode 1 with the old bill number tells fBuy to load this bill for editing. The
                // Doc Number label is filled from the grid value.
                fBuy.lMode = 1L;
                fBuy.m_lOldBuyNumber = buyNumber;
                fBuy.lbDocNumber.Text = docNumber.ToString();
                SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                // EditCount, CONumber and CTime are read fresh from Buy so that fBuy receives
                // current values, not grid values.
                sqlCommand.CommandText = "SELECT Buy.EditCount,Buy.CONumber,Buy.CTime FROM Buy WHERE Buy.BranchNumber = @BranchNumber AND Buy.BuyNumber = @BuyNumber";
                sqlCommand.Parameters.AddWithValue("@BranchNumber", branchNumber);
                sqlCommand.Parameters.AddWithValue("@BuyNumber", buyNumber);
                sqlConnection.Open();
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                // If no Buy row is read, fBuy opens with its own default edit count, creator and
                // creation time.
                if (sqlDataReader.Read())
                {
                    // The edit count passed to fBuy is one more than the stored count. Example: a
                    // stored EditCount of 2 gives lEditCount 3.
                    fBuy.lEditCount = sqlDataReader.GetInt32(0) + 1;
                    fBuy.m_lCreateONumber = sqlDataReader.GetInt32(1);
                    fBuy.m_dtCreateTime = sqlDataReader.GetDateTime(2);
                }
                sqlDataReader.Close();
                sqlConnection.Close();
                // The connection is already closed here, so no connection is held while the modal
                // fBuy is open.
                this.ShowBuyAndReload(fBuy);
            }
            // An empty message shows nothing. A refusal with no stated reason is therefore silent.
            if (!canEdit && message != "")
                MessageBox.Show(message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// The checks the purchase list's Edit and Edit Price make first: exactly one selected bill,
        /// and a bill of the user's own branch; gives the bill's numbers, or the message why not.
        /// </summary>
        private bool CheckSelectedOwnBranchBill(string strSelectOneMessage, out long branchNumber, out long buyNumber, out long docNumber, out string supplierName, out string billNumber, out string message)
        {
            // Every out value is set first, so a failed check returns zeros and empty strings
            // instead of leaving them unassigned.
            supplierName = billNumber = "";
            branchNumber = buyNumber = docNumber = 0;
            message = "";
            bool canEdit = true;
            // canEdit is true at this point, so only the selection count decides this branch.
            if (canEdit && this.dtGBuy.SelectedItems.Count != 1)
            {
                canEdit = false;
                message = strSelectOneMessage;
            }
            if (canEdit)
            {
                // All five values come from the first selected row's position, unlike the print
                // handlers, which read the grid's current row.
                branchNumber = Convert.ToInt32(this.dtGBuy.GetRow(this.dtGBuy.SelectedItems[0].Position).Cells["BranchNumber"].Value);
                buyNumber = Convert.ToInt32(this.dtGBuy.GetRow(this.dtGBuy.SelectedItems[0].Position).Cells["BuyNumber"].Value);
                docNumber = Convert.ToInt32(this.dtGBuy.GetRow(this.dtGBuy.SelectedItems[0].Position).Cells["DocNumber"].Value);
                supplierName = Convert.ToString(this.dtGBuy.GetRow(this.dtGBuy.SelectedItems[0].Position).Cells["SupplierName"].Value).TrimEnd();
                billNumber = Convert.ToString(this.dtGBuy.GetRow(this.dtGBuy.SelectedItems[0].Position).Cells["BillNumber"].Value).TrimEnd();
                // Only bills of the logged-in branch (myClass.BranchNumber) can be edited. The
                // message lists the bill's IDs, supplier and bill number so the user can identify
                // it.
                if (branchNumber != this.myClass.BranchNumber)
                {
                    canEdit = false;
                    message = "ไม่สามารถแก้ไขรายการ Buy ID=" + buyNumber.ToString() + "\nDoc Number = " + docNumber.ToString() + "\nผู้ขาย=" + supplierName + "\nบิลเลขที่=" + billNumber + "\nเพราะว่าเป็นบิลซื้อของสาขาอื่น !";
                }
            }
            return canEdit;
        }

        /// <summary>Opens fBuy as set up by Edit or Edit Price; the list is searched again only when fBuy reports a save.</summary>
        private void ShowBuyAndReload(fBuy fBuy)
        {
            // The window state, shared myClass and login number are set before ShowDialog, so fBuy
            // has them when it loads.
            fBuy.WindowState = FormWindowState.Maximized;
            fBuy.myClass = this.myClass;
            fBuy.lLoginONumber = this.lLoginONumber;
            fBuy.ShowDialog();
            // bIsSave is read after the dialog closes. Only a saved edit clears the view and
            // re-runs the search. Cancelling leaves the list as it was.
            if (fBuy.bIsSave)
            {
                this.ClearViewData();
                this.btSearchClick();
            }
        }

        private void btEditPrice_Click(object sender, EventArgs e)
        {
            this.btEditPriceClick();
        }

        /// <summary>
        /// Price editing opens fBuy in mode 3 with only the old bill number set. Unlike Edit, it
        /// passes no Doc Number, edit count, creator or creation time.
        /// </summary>
        private void btEditPriceClick()
        {
            long buyNumber = 0;
            long branchNumber = 0;
            string supplierName = "";
            string billNumber = "";
            long docNumber = 0;
            string message = "";
            bool canEditPrice = this.CheckSelectedOwnBranchBill("กรุณาเลือกรายการที่ต้องการ แก้ไขราคา เพียง 1 รายการ ก่อนกดปุ่ม Edit Price", out branchNumber, out buyNumber, out docNumber, out supplierName, out billNumber, out message);
            // CheckCanEditPrice overwrites message with its bare reason, which is then wrapped
            // with the bill's details.
            if (canEditPrice && !this.CheckCanEditPrice(branchNumber, buyNumber, out message))
            {
                canEditPrice = false;
                message = "ไม่สามารถแก้ไขราคาของรายการ\nBuy ID = " + buyNumber.ToString() + "\nDoc Number = " + docNumber.ToString() + "\nผู้ขาย = " + supplierName + "\nบิลเลขที่ =" + billNumber + "\nเนื่องจาก " + message;
            }
            if (canEditPrice)
            {
                fBuy fBuy = new fBuy();
                fBuy.lMode = 3L;
                fBuy.m_lOldBuyNumber = buyNumber;
                this.ShowBuyAndReload(fBuy);
            }
            // An empty message means nothing is shown, even when canEditPrice is false.
            if (!canEditPrice && message != "")
                MessageBox.Show(message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// A selection change in the set-component grid refreshes the serial-number and expiry
        /// grids for that component (mode 2).
        /// </summary>
        private void dtGProductSet_SelectionChanged(object sender, EventArgs e)
        {
            this.ShowSerialNumber(2);
            this.ShowExpire(2);
        }

        /// <summary>
        /// Refills the expiry grid. ShowType 1 means the product grid is the source; any other
        /// value means the set-component grid. Lots are sorted by earliest expiry first, then by
        /// lot number.
        /// </summary>
        private void ShowExpire(int ShowType)
        {
            // When product expiry is not in use, nothing is cleared and the labels are left
            // untouched.
            if (!this.myClass.bCanUseProductExpire)
                return;
            // The shown table is emptied before each refill, so lots never pile up across
            // selections.
            this.ExpireShowDataSet.Tables["Expire"].Rows.Clear();
            if (ShowType == 1)
            {
                // A Row below 0 means the product grid has no current row, so both name labels are
                // blanked and the count shows zero.
                if (this.dtGProduct.Row < 0)
                {
                    this.lbSetName.Text = "";
                    this.lbProductName.Text = "";
                    this.lbNumberItems4.Text = "0 รายการ";
                }
                else if (Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Type"].Value) == 0)
                {
                    this.lbSetName.Text = "";
                    this.lbProductName.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                    // For a plain product (Type 0), every lot with the same Item is shown, across
                    // all SItem values.
                    DataRow[] expireRows = this.ExpireDataSet.Tables["Expire"].Select("Item = " + Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Item"].Value).ToString(), "Expire ASC, LotNumber ASC");
                    for (int index = 0; index < expireRows.Length; ++index)
                    {
                        DataRow row = this.ExpireShowDataSet.Tables["Expire"].NewRow();
                        row["Item"] = Convert.ToInt32(expireRows[index]["Item"]);
                        row["SItem"] = Convert.ToInt32(expireRows[index]["SItem"]);
                        row["PN"] = Convert.ToInt32(expireRows[index]["PN"]);
                        row["Expire"] = Convert.ToDateTime(expireRows[index]["Expire"]);
                        row["LotNumber"] = Convert.ToString(expireRows[index]["LotNumber"]).TrimEnd();
                        row["Number"] = Convert.ToDecimal(expireRows[index]["Number"]);
                        this.ExpireShowDataSet.Tables["Expire"].Rows.Add(row);
                    }
                    this.dtGExpire.AutoSizeColumns();
                    this.lbNumberItems4.Text = this.dtGExpire.RowCount.ToString() + " รายการ";
                }
                else
                {
                    // A product row whose Type is neither 0 nor 1 returns here. The expiry table
                    // has already been emptied, but the labels keep their previous text.
                    if (Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Type"].Value) != 1)
                        return;
                    // A set header has no lots of its own. Only its name is shown until a
                    // component is picked in the set grid.
                    this.lbNumberItems4.Text = "0 รายการ";
                    this.lbSetName.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                    this.lbProductName.Text = "";
                }
            }
            else if (this.dtGProductSet.SelectedItems.Count == 1)
            {
                this.lbProductName.Text = Convert.ToString(this.dtGProductSet.GetRow(this.dtGProductSet.Row).Cells["Name"].Value).TrimEnd();
                // A component's lots are matched by the Item of the product grid's current row
                // together with the SItem of the set grid's current row.
                DataRow[] expireRows = this.ExpireDataSet.Tables["Expire"].Select("Item = " + Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Item"].Value).ToString() + " AND SItem = " + Convert.ToInt32(this.dtGProductSet.GetRow(this.dtGProductSet.Row).Cells["SItem"].Value).ToString(), "Expire ASC, LotNumber ASC");
                for (int index = 0; index < expireRows.Length; ++index)
                {
                    DataRow row = this.ExpireShowDataSet.Tables["Expire"].NewRow();
                    row["Item"] = Convert.ToInt32(expireRows[index]["Item"]);
                    row["SItem"] = Convert.ToInt32(expireRows[index]["SItem"]);
                    row["PN"] = Convert.ToInt32(expireRows[index]["PN"]);
                    row["Expire"] = Convert.ToDateTime(expireRows[index]["Expire"]);
                    row["LotNumber"] = Convert.ToString(expireRows[index]["LotNumber"]).TrimEnd();
                    row["Number"] = Convert.ToDecimal(expireRows[index]["Number"]);
                    this.ExpireShowDataSet.Tables["Expire"].Rows.Add(row);
                }
                this.dtGExpire.AutoSizeColumns();
                this.lbNumberItems4.Text = this.dtGExpire.RowCount.ToString() + " รายการ";
            }
            else
            {
                // With no single component selected, the product label and count are reset. The
                // set name label is left as it is.
                this.lbProductName.Text = "";
                this.lbNumberItems4.Text = "0 รายการ";
            }
        }

        /// <summary>
        /// Enter moves focus from the product group to the brand box. Other keys are left to the
        /// combo box.
        /// </summary>
        private void cbProductGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            this.cbBrand.Focus();
        }

        /// <summary>
        /// Selecting all text on entry lets typing replace the whole value.
        /// </summary>
        private void tbDocNumber_Enter(object sender, EventArgs e)
        {
            this.tbDocNumber.SelectAll();
        }

        private void tbDocNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // e.Handled is set before the Enter test, so Enter still moves focus to the bill
            // number whether or not CheckNumber accepts it.
            if (!this.myClass.CheckNumber(e.KeyChar))
                e.Handled = true;
            if (e.KeyChar != '\r')
                return;
            this.tbBillNumber.Focus();
        }

        private void tbDocNumber_Leave(object sender, EventArgs e)
        {
            this.tbDocNumberLeave();
        }

        private void tbDocNumberLeave()
        {
            // An empty field becomes "0", and other text is normalised through Convert.ToInt32.
            // Example: "007" becomes "7". A value too large for Int32 becomes "0".
            if (this.tbDocNumber.Text == "")
                this.tbDocNumber.Text = "0";
            else
                this.tbDocNumber.Text = int.TryParse(this.tbDocNumber.Text, out int iValue) ? iValue.ToString() : "0";
        }

        private void tbBillNumber_Enter(object sender, EventArgs e)
        {
            this.tbBillNumber.SelectAll();
        }

        private void tbSupplierTel_Enter(object sender, EventArgs e)
        {
            this.tbSupplierTel.SelectAll();
        }

        /// <summary>
        /// Characters rejected by CheckString are blocked. Enter moves on to the mobile field,
        /// which chains to the address field.
        /// </summary>
        private void tbSupplierTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
                e.Handled = true;
            if (e.KeyChar != '\r')
                return;
            this.tbSupplierMobile.Focus();
        }

        private void tbSupplierMobile_Enter(object sender, EventArgs e)
        {
            this.tbSupplierMobile.SelectAll();
        }

        private void tbSupplierMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
                e.Handled = true;
            if (e.KeyChar != '\r')
                return;
            this.tbSupplierAddress.Focus();
        }

        private void tbSupplierAddress_Enter(object sender, EventArgs e)
        {
            this.tbSupplierAddress.SelectAll();
        }

        private void tbSupplierAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
                e.Handled = true;
            if (e.KeyChar != '\r')
                return;
            // Enter in the address field leaves the supplier fields: it switches to the product
            // condition tab and focuses the product name.
            this.tabControl1.SelectedTab = this.ConditionProduct;
            this.tbProductName.Focus();
        }

        private void cbBrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            // Focus goes to the serial-number box when it is visible. Otherwise it jumps to the
            // service tab's name field.
            if (this.tbSerialNumber.Visible)
            {
                this.tbSerialNumber.Focus();
            }
            else
            {
                this.tabControl1.SelectedTab = this.ConditionService;
                this.tbServiceName.Focus();
            }
        }

        /// <summary>
        /// Builds one label per serial number recorded for the chosen bill and shows them in
        /// fPrintBarcode in mode 2. No set expansion or merging is done here.
        /// </summary>
        private void btPrintBarcodeSN_Click(object sender, EventArgs e)
        {
            if (this.dtGBuy.SelectedItems.Count == 1)
            {
                if (MessageBox.Show("คุณต้องพิมพ์ Barcode Serial Number จากใบซื้อที่เลือกไว้ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
                    SqlCommand sqlCommand = sqlConnection.CreateCommand();
                    long branchNumber = 0;
                    long buyNumber = 0;
                    bool succeeded = true;
                    string message = "";
                    DataSet dataSet = new DataSet();
                    // As in the product print, the bill comes from the grid's current row rather
                    // than from SelectedItems.
                    branchNumber = Convert.ToInt32(this.dtGBuy.GetRow(this.dtGBuy.Row).Cells["BranchNumber"].Value);
                    buyNumber = Convert.ToInt32(this.dtGBuy.GetRow(this.dtGBuy.Row).Cells["BuyNumber"].Value);
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        sqlConnection.Open();
                        // Each BuySN row becomes one label. The left joins keep serials whose
                        // product or location row is missing. Rows are ordered by product name,
                        // then serial, which is the order the labels are added in.
                        sqlCommand.CommandText = "SELECT BuySN.PN,RTRIM(BuySN.SN) AS 'SN',Product.ProductCode,RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Warranty,RTRIM(ProductLocation.Location) AS 'Location',RTRIM(Product.Comment) AS 'Comment' FROM BuySN LEFT OUTER JOIN Product ON BuySN.PN = Product.PN LEFT OUTER JOIN ProductLocation ON BuySN.PN = ProductLocation.PN  AND BuySN.BranchNumber = ProductLocation.BranchNumber WHERE BuySN.BranchNumber = @BranchNumber AND BuySN.BuyNumber = @BuyNumber ORDER BY Product.Name ASC, BuySN.SN ASC";
                        sqlCommand.Parameters.AddWithValue("@BranchNumber", branchNumber);
                        sqlCommand.Parameters.AddWithValue("@BuyNumber", buyNumber);
                        SqlDataAdapter dataAdapter = new SqlDataAdapter();
                        dataAdapter.SelectCommand = sqlCommand;
                        dataSet.Clear();
                        dataAdapter.Fill(dataSet, "BuySN");
                        dataAdapter.Dispose();
                    }
                    catch (Exception ex)
                    {
                        succeeded = false;
                        message = ex.Message;
                    }
                    // All data is already in the DataSet and no further queries follow, so the
                    // connection is closed before any rows are built.
                    sqlConnection.Close();
                    this.Cursor = Cursors.Default;
                    if (succeeded)
                    {
                        // The print form is created only on success. A failed query shows the
                        // error and opens no form.
                        fPrintBarcode fPrintBarcode = new fPrintBarcode();
                        fPrintBarcode.myClass = this.myClass;
                        fPrintBarcode.lLoginONumber = this.lLoginONumber;
                        for (int index = 0; index < dataSet.Tables["BuySN"].Rows.Count; ++index)
                        {
                            DataRow row = fPrintBarcode.BarcodeDataSet.Tables["Barcode"].NewRow();
                            row["PN"] = Convert.ToInt32(dataSet.Tables["BuySN"].Rows[index]["PN"]);
                            row["ProductCode"] = Convert.ToString(dataSet.Tables["BuySN"].Rows[index]["ProductCode"]).TrimEnd();
                            row["Barcode"] = Convert.ToString(dataSet.Tables["BuySN"].Rows[index]["Barcode"]).TrimEnd();
                            row["Name"] = Convert.ToString(dataSet.Tables["BuySN"].Rows[index]["Name"]).TrimEnd();
                            row["SN"] = Convert.ToString(dataSet.Tables["BuySN"].Rows[index]["SN"]).TrimEnd();
                            // Each serial is a single item, so its label count is 1 in the
                            // product's small unit, with a conversion factor of 1.
                            row["Number"] = 1;
                            row["LUnit"] = Convert.ToString(dataSet.Tables["BuySN"].Rows[index]["SUnit"]).TrimEnd();
                            row["NumSPerLUnit"] = 1;
                            // A serial whose product has a null price or warranty, or no Product
                            // row at all, gets 0 for that value.
                            row["Price1"] = (dataSet.Tables["BuySN"].Rows[index].IsNull("Price1") ? 0m : Convert.ToDecimal(dataSet.Tables["BuySN"].Rows[index]["Price1"]));
                            row["Price2"] = (dataSet.Tables["BuySN"].Rows[index].IsNull("Price2") ? 0m : Convert.ToDecimal(dataSet.Tables["BuySN"].Rows[index]["Price2"]));
                            row["Price3"] = (dataSet.Tables["BuySN"].Rows[index].IsNull("Price3") ? 0m : Convert.ToDecimal(dataSet.Tables["BuySN"].Rows[index]["Price3"]));
                            row["Warranty"] = (dataSet.Tables["BuySN"].Rows[index].IsNull("Warranty") ? 0 : Convert.ToInt32(dataSet.Tables["BuySN"].Rows[index]["Warranty"]));
                            if (!dataSet.Tables["BuySN"].Rows[index].IsNull("Comment"))
                                row["Comment"] = Convert.ToString(dataSet.Tables["BuySN"].Rows[index]["Comment"]).TrimEnd();
                            else
                                row["Comment"] = "";
                            if (!dataSet.Tables["BuySN"].Rows[index].IsNull("Location"))
                                row["Location"] = Convert.ToString(dataSet.Tables["BuySN"].Rows[index]["Location"]).TrimEnd();
                            else
                                row["Location"] = "";
                            fPrintBarcode.BarcodeDataSet.Tables["Barcode"].Rows.Add(row);
                        }
                        // Mode 2 tells fPrintBarcode that these rows are serial-number labels, as
                        // opposed to the product labels built in mode 1.
                        fPrintBarcode.m_iMode = 2;
                        fPrintBarcode.dtG01.AutoSizeColumns();
                        fPrintBarcode.lbNumberItems.Text = fPrintBarcode.dtG01.RowCount.ToString() + " รายการ";
                        fPrintBarcode.CalTotalNumLabel();
                        fPrintBarcode.ShowDialog();
                    }
                    else
                        MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
                MessageBox.Show("กรุณาเลือกใบซื้อที่ต้องการ พิมพ์ Barcode Serial Number\nเพียง 1 รายการ ก่อนกดปุ่ม Print Barcode Serial !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}

/*
 * Searches, edits, soft-deletes and picks customer records on this form, working through one grid
 * (dtGCustomer) bound to the "Customer" table of CustomerDataSet. btSearchClick trims the criteria
 * boxes, builds a parameterized WHERE clause, refills the table and rebinds and formats the grid.
 * It then refreshes the picture box, which every picture step sizes inside the frame given by iFX,
 * iFW and iFH. The edit, delete and OK paths all read from that loaded table through the grid's
 * current row or selection, so a search must run first. The delete path writes back into the same
 * DataSet rather than searching again. OK either copies the current row into this form's fields
 * and closes the dialog (iMode 1) or appends the selected customers to fPPrintShippingLabel's
 * label table (iMode 2).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
	public partial class fCustomer : System.Windows.Forms.Form
	{
        /// <summary>
        /// Trims trailing whitespace in place on five criteria boxes, so the user sees the trimmed
        /// text and the LIKE patterns built next carry no trailing blanks. A box holding only
        /// spaces becomes empty and drops out of the filter. tbName and tbCustomerCode are not
        /// trimmed here.
        /// </summary>
        private void MakeTrueValue()                    // ทำให้แน่ใจว่า Value ที่จะใช้ในเงื่อนไขถูกต้อง
        {
            this.tbContactName.Text = tbContactName.Text.TrimEnd();
            tbTel.Text = tbTel.Text.TrimEnd();
            tbMobile.Text = tbMobile.Text.TrimEnd();
            tbAddress.Text = tbAddress.Text.TrimEnd();
            tbBarcode.Text = tbBarcode.Text.TrimEnd();
        }

		/// <summary>
		/// Passes false so the WHERE clause comes from the criteria boxes and cbStatus, not from
		/// the fixed CustomerNumber = 1 filter.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
            btSearchClick(false);
		}

        /// <summary>
        /// Builds one SELECT from the UI state, loads it into CustomerDataSet, then rebinds the
        /// grid. The steps run in this order: trim, add filters and parameters, add TOP, columns,
        /// WHERE and ORDER BY, fill, bind, format, then the picture. Passing true ignores every box
        /// and returns only customer number 1.
        /// </summary>
        private void btSearchClick(bool SearchGeneralCustomer)                  // ค้นหาลูกค้า
        {
            // Setup Connection

            SqlConnection SearchConnection = new SqlConnection(myClass.ConnectionString);
            // Parameters are added to this command while the filter is built, so the command text
            // must later be set on this same object for the @ names to resolve.
            SqlCommand SearchCommand = SearchConnection.CreateCommand();
            SqlDataAdapter SearchDataAdapter;

            // Collects the WHERE conditions joined by AND. If it is still empty after the filter
            // steps, the query gets no WHERE clause at all.
            String HeaderCommand = "";

            // Convert
            MakeTrueValue();

            // พิมพ์ข้อความ

            this.Cursor = Cursors.WaitCursor;

            // เปิด Connection

            SearchConnection.Open();

            // เข้าสู่สูตร

            HeaderCommand = "";

            // In this branch no criteria box or status choice is read.
            if (SearchGeneralCustomer)
            {
                HeaderCommand = "Customer.CustomerNumber = 1";
            }
            else
            {
                // Each non-empty box adds one LIKE condition, with " AND " put in front only when
                // a condition already exists. For example, tbName "Som" and tbTel "08" give
                // "Customer.Name LIKE @Name AND Customer.Tel LIKE @Tel", with @Name = "%Som%" and
                // @Tel = "%08%".
                if (this.tbName.Text != "")
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.Name LIKE @Name";
                    // Wrapping the text in % makes this a substring match, bound as a parameter
                    // rather than spliced into the SQL. Any % or _ the user types still acts as a
                    // LIKE wildcard.
                    SearchCommand.Parameters.AddWithValue("@Name", "%" + this.tbName.Text + "%");
                }
                if (this.tbTel.Text != "")
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.Tel LIKE @Tel";
                    SearchCommand.Parameters.AddWithValue("@Tel", "%" + this.tbTel.Text + "%");
                }
                if (this.tbMobile.Text != "")
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.Mobile LIKE @Mobile";
                    SearchCommand.Parameters.AddWithValue("@Mobile", "%" + this.tbMobile.Text + "%");
                }
                if (this.tbAddress.Text != "")
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.Address LIKE @Address";
                    SearchCommand.Parameters.AddWithValue("@Address", "%" + this.tbAddress.Text + "%");
                }
                if (this.tbBarcode.Text != "")
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.Barcode LIKE @Barcode";
                    SearchCommand.Parameters.AddWithValue("@Barcode", "%" + this.tbBarcode.Text + "%");
                }
                if (this.tbCustomerCode.Text != "")
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.CustomerCode LIKE @CustomerCode";
                    SearchCommand.Parameters.AddWithValue("@CustomerCode", "%" + this.tbCustomerCode.Text + "%");
                }
                if (this.tbContactName.Text != "")
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.ContactName LIKE @ContactName";
                    SearchCommand.Parameters.AddWithValue("@ContactName", "%" + this.tbContactName.Text + "%");
                }
                // Status index 1 keeps rows whose Status is NULL, and index 2 keeps rows with
                // Status = 1, which is the value btDelete_Click writes. Any other index adds no
                // status condition.
                if (cbStatus.SelectedIndex == 1)
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.Status IS NULL";
                }
                else if (cbStatus.SelectedIndex == 2)
                {
                    if (HeaderCommand != "") HeaderCommand += " AND ";
                    HeaderCommand += "Customer.Status = 1";
                }
            }

            // สร้างคำสั่ง

            SearchCommand.CommandText = "SELECT ";

            // Index 0 means no row limit. Any other index writes the value at the same index of
            // myClass.m_lLimitSearch straight into the SQL text after TOP.
            if (cbLimitSearch.SelectedIndex > 0)
            {
                SearchCommand.CommandText += "TOP " + myClass.m_lLimitSearch[cbLimitSearch.SelectedIndex] + " ";
            }
            
            // RTRIM strips the padding of fixed-width text columns. CAST to bit makes the flag
            // columns arrive as booleans. RemainPay is a constant 0 of type money. The LEFT OUTER
            // JOINs keep customers that have no matching Delivery or Officer row, leaving
            // DeliveryName, COName or UOName null. Officer is joined twice under two aliases, once
            // on CONumber and once on UONumber.
            SearchCommand.CommandText += "Customer.CustomerNumber,RTRIM(Customer.CustomerCode) AS 'CustomerCode',RTRIM(Customer.Barcode) AS 'Barcode',RTRIM(Customer.Name) AS 'Name',RTRIM(Customer.RDBranchName) AS 'RDBranchName',RTRIM(Customer.ContactName) AS 'ContactName',RTRIM(Customer.EMail) AS 'EMail',Customer.Credit,Customer.DiscountP,CAST (Customer.LimitCreditMoney AS bit) AS 'LimitCreditMoney',Customer.CreditMoney,CAST (0 AS money) AS 'RemainPay',Customer.PriceType,Customer.MemberLevel,Customer.MemberExpire,CAST (Customer.CanUsePromotion AS bit) AS 'CanUsePromotion',CAST (Customer.CanCollectPoint AS bit) AS 'CanCollectPoint',Customer.Point,Customer.AdvanceCN,RTRIM(Customer.Tel) AS 'Tel',RTRIM(Customer.Mobile) AS 'Mobile',RTRIM(Customer.Fax) AS 'Fax',RTRIM(Customer.TaxCode) AS 'TaxCode',Customer.Birthday,RTRIM(Customer.Address) AS 'Address',RTRIM(Customer.StreetAddress) AS 'StreetAddress',RTRIM(Customer.SubDistrict) AS 'SubDistrict',RTRIM(Customer.District) AS 'District',RTRIM(Customer.Province) AS 'Province',RTRIM(Customer.Country) AS 'Country',RTRIM(Customer.ZipCode) AS 'ZipCode',RTRIM(Customer.TermOfPayment) AS 'TermOfPayment',RTRIM(Customer.Incoterms) AS 'Incoterms',RTRIM(Customer.ModeOfShipment) AS 'ModeOfShipment',RTRIM(Customer.PortOfLoading) AS 'PortOfLoading',RTRIM(Customer.PortOfDischarge) AS 'PortOfDischarge',Customer.DeliveryID,RTRIM(Delivery.Name) AS 'DeliveryName',CAST (Customer.Employee AS bit) AS 'Employee',RTRIM(Customer.WebEMail) AS 'WebEMail',RTRIM(Customer.Comment) AS 'Comment',RTRIM(Customer.PicName) AS 'PicName',Customer.Status,RTRIM(COff.Name) AS 'COName',Customer.CTime,RTRIM(UOff.Name) AS 'UOName',Customer.UTime FROM Customer LEFT OUTER JOIN Delivery ON Customer.DeliveryID = Delivery.ID LEFT OUTER JOIN Officer COff ON Customer.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Customer.UONumber = UOff.OfficerNumber ";

            if (HeaderCommand != "")
            {
                // With no WHERE clause every customer is returned, still cut by TOP when a limit
                // is chosen.
                SearchCommand.CommandText = SearchCommand.CommandText + " WHERE " + HeaderCommand;
            }

            // Because ORDER BY applies before TOP takes rows, a limit of N returns the first N
            // customers by name in ascending order.
            SearchCommand.CommandText += " ORDER BY Customer.Name ASC";

            // Search

            try
            {
                // Load Data

                SearchDataAdapter = new SqlDataAdapter();
                SearchDataAdapter.SelectCommand = SearchCommand;

                // Fill adds rows to the existing table, so without this Clear the results of
                // earlier searches would stay in the grid.
                CustomerDataSet.Clear();
                // Fill opens and closes the connection only when it finds it closed. The
                // connection was opened above, so it stays open after this call.
                SearchDataAdapter.Fill(CustomerDataSet, "Customer");

                SearchDataAdapter.Dispose();

                // Show Data

                dtGCustomer.SetDataBinding(CustomerDataSet, "Customer");
                // RetrieveStructure rebuilds the grid columns from the freshly filled table. The
                // layout, format, colour, hide and caption steps below act on those columns, so
                // they must run after it.
                dtGCustomer.RetrieveStructure();

                // Set Format

                LoadGridLayoutCustomerFromFile();
                ChangeGridFormatCustomer();
                SetColumnColorCustomer();
                HideGridColumnCustomer();
                ChangeColumnCaptionCustomer();
                // Moves to the first row so that ShowPicture, called at the end, has a current row
                // to read PicName from.
                this.dtGCustomer.MoveTo(0);
                this.dtGCustomer.AutoSizeColumns();

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                // The item count is the table's row count followed by the localized "tList" text,
                // for example "25 " plus that text.
                lbNumberItems.Text = this.CustomerDataSet.Tables["Customer"].Rows.Count + " " + m_strFormLangObjectText;
            }
            catch (Exception er)
            {
                // After any load or format error the form is closed. Execution still continues
                // below, closing the connection and running the picture steps.
                MessageBox.Show(er.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            // ปิด Connection

            SearchConnection.Close();

            // แสดงรูป
            ClearPicture();
            // ShowShippingAddressDetail runs even when no rows were found. ShowPicture runs only
            // when the grid has rows, and the picture has already been cleared either way.
            ShowShippingAddressDetail();
            if (dtGCustomer.RowCount > 0)
            {
                ShowPicture();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Passes the button click on to EditCustomer, which needs exactly one selected row.
        /// </summary>
        private void btEdit_Click(object sender, System.EventArgs e)
        {
            EditCustomer();
        }

        /// <summary>
        /// Works only with exactly one selected item, and reads every value from the grid's current
        /// row, dtGCustomer.Row. It fills an fCustomerAddEdit form in mode 1 with the row's
        /// columns, shows it modally, and then calls ShowPicture so a changed picture is shown
        /// again.
        /// </summary>
        private void EditCustomer()         // แก้ไขข้อมูลลูกค้า
        {
            // เข้าสู่ฟอร์ม

            if (dtGCustomer.SelectedItems.Count == 1)
            {
                long lCustomerNumber = 0;
                string sName = "";

                // CustomerNumber is converted with ToInt32 and then widened into a long.
                lCustomerNumber = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CustomerNumber"].Value);
                sName = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Name"].Value).TrimEnd();

                fCustomerAddEdit myForm = new fCustomerAddEdit();
                myForm.lLoginONumber = lLoginONumber;
                myForm.myClass = myClass;
                myForm.fParent = this;
                myForm.iMode = 1;
                myForm.m_bCanCancelCustomer = m_bCanCancelCustomer;

                myForm.lbCustomerNumber.Text = lCustomerNumber.ToString();
                myForm.tbName.Text = sName;
                myForm.tbRDBranchName.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["RDBranchName"].Value).TrimEnd();
                myForm.tbCustomerCode.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CustomerCode"].Value).TrimEnd();
                myForm.tbBarcode.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Barcode"].Value).TrimEnd();
                myForm.tbContactName.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["ContactName"].Value).TrimEnd();
                myForm.tbEMail.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["EMail"].Value).TrimEnd();
                myForm.tbAddress.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Address"].Value).TrimEnd();

                myForm.tbStreetAddress.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["StreetAddress"].Value).TrimEnd();
                myForm.tbSubDistrict.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["SubDistrict"].Value).TrimEnd();
                myForm.tbDistrict.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["District"].Value).TrimEnd();
                myForm.tbProvince.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Province"].Value).TrimEnd();
                myForm.tbCountry.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Country"].Value).TrimEnd();
                myForm.tbZipCode.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["ZipCode"].Value).TrimEnd();

                myForm.tbTermOfPayment.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["TermOfPayment"].Value).TrimEnd();
                myForm.tbIncoterms.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Incoterms"].Value).TrimEnd();
                myForm.tbModeOfShipment.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["ModeOfShipment"].Value).TrimEnd();
                myForm.tbPortOfLoading.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PortOfLoading"].Value).TrimEnd();
                myForm.tbPortOfDischarge.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PortOfDischarge"].Value).TrimEnd();

                myForm.lbPicName.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PicName"].Value).TrimEnd();

                myForm.tbTel.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Tel"].Value).TrimEnd();
                myForm.tbMobile.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Mobile"].Value).TrimEnd();
                myForm.tbFax.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Fax"].Value).TrimEnd();
                myForm.tbTaxCode.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["TaxCode"].Value).TrimEnd();

                // A null Birthday leaves cbBirthday as the dialog sets it and puts today's date
                // into the picker. The picker always needs some date value.
                if (this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Birthday"].Value != System.DBNull.Value)
                {
                    myForm.cbBirthday.Checked = true;
                    myForm.dpBirthday.Value = Convert.ToDateTime(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Birthday"].Value);
                }
                else
                {
                    myForm.dpBirthday.Value = System.DateTime.Now;
                }

                // DiscountP and CreditMoney are formatted with the decimal-place pattern from
                // myClass, so the dialog shows them the same way as other money values.
                myForm.tbCredit.Text = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Credit"].Value).ToString();
                myForm.tbDiscountP.Text = Convert.ToDecimal(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                myForm.cbLimitCreditMoney.Checked = Convert.ToBoolean(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["LimitCreditMoney"].Value);
                myForm.cbCanUsePromotion.Checked = Convert.ToBoolean(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CanUsePromotion"].Value);
                myForm.cbCanCollectPoint.Checked = Convert.ToBoolean(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CanCollectPoint"].Value);
                myForm.tbCreditMoney.Text = Convert.ToDecimal(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CreditMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                // PriceType is stored counting from 1 while the combo index counts from 0, so
                // PriceType 2 selects index 1. MemberLevel is used as the index unchanged.
                myForm.cbPriceType.SelectedIndex = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PriceType"].Value) - 1;
                myForm.cbMemberLevel.SelectedIndex = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["MemberLevel"].Value);
                myForm.dpMemberExpire.Value = Convert.ToDateTime(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["MemberExpire"].Value);
                // DeliveryID is checked on the DataTable row found through the grid row's
                // RowIndex. When it is null, m_lDeliveryID keeps whatever value the dialog already
                // holds.
                if (!CustomerDataSet.Tables["Customer"].Rows[this.dtGCustomer.GetRow(this.dtGCustomer.Row).RowIndex].IsNull("DeliveryID"))
                {
                    myForm.m_lDeliveryID = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["DeliveryID"].Value);
                }
                myForm.cbEmployee.Checked = Convert.ToBoolean(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Employee"].Value);
                myForm.tbWebEMail.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["WebEMail"].Value).TrimEnd();
                myForm.tbComment.Text = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Comment"].Value).TrimEnd();

                // Any non-null Status ticks cbStatus, which includes rows marked with 1 by the
                // delete button.
                if (!CustomerDataSet.Tables["Customer"].Rows[this.dtGCustomer.GetRow(this.dtGCustomer.Row).RowIndex].IsNull("Status"))
                {
                    myForm.cbStatus.Checked = true;
                }

                myForm.ShowDialog();
                ShowPicture();
            }
            else
            {
                // Shown for zero or several selected rows. Focus goes back to the grid only when
                // it has rows to focus.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditCustomerError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (this.dtGCustomer.RowCount > 0) this.dtGCustomer.Focus();
            }
        }

        private void btPrint_Click(object sender, System.EventArgs e)
        {
            // Print only shows this fixed notice and does nothing else.
            MessageBox.Show("ขออภัย Function Print (พิมพ์) ยังไม่เปิดให้ใช้งาน", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Marks customers as deleted by setting Status = 1 with the login officer and time,
        /// instead of removing rows. It asks for confirmation first, with No as the default button,
        /// then walks the selection from last to first. It refuses customer number 1, and runs one
        /// UPDATE per customer on a shared connection.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            bool bDeleted = false;

            if (this.dtGCustomer.SelectedItems.Count > 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
                if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int i;
                    bool bStatus;

                    // Setup Connection
                    SqlConnection DeleteConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand DeleteCommand = DeleteConnection.CreateCommand();

                    // Setup Parameter

                    Int64 lCustomerNumber = 0;
                    // The name is kept only for the per-customer warning and error messages.
                    string sCustomerName = "";

                    // พิมพ์ข้อความ
                    this.Cursor = Cursors.WaitCursor;

                    // เปิด Connection
                    DeleteConnection.Open();

                    // เข้าสู่สูตร

                    for (i = this.dtGCustomer.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        lCustomerNumber = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).Cells["CustomerNumber"].Value);
                        sCustomerName = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                        // Customer number 1 is never marked. Its name goes into a warning built
                        // from two localized parts, and the loop moves on to the next selected
                        // item.
                        if (lCustomerNumber == 1)
                        {
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError2_1", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError2_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                            MessageBox.Show(m_strFormLangObjectText + " " + sCustomerName + " " + m_strFormLangObjectText2, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // สร้างคำสั่ง

                            DeleteCommand.CommandText = "UPDATE Customer SET Status = 1,UONumber = " + lLoginONumber + ",UTime = GetDate()  WHERE CustomerNumber = " + lCustomerNumber;
                            bStatus = true;

                            // บันทึกข้อมูล

                            try
                            {
                                // Any exception from this UPDATE becomes bStatus = false, so one
                                // failure does not stop the loop. An UPDATE that changes zero rows
                                // still counts as success.
                                int RowCount = DeleteCommand.ExecuteNonQuery();
                            }
                            catch (Exception)
                            {
                                bStatus = false;
                            }
                            if (bStatus == false)
                            {
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError1_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError1_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                MessageBox.Show(m_strFormLangObjectText + " " + sCustomerName + " " + m_strFormLangObjectText2, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // The in-memory row is updated to match, so the grid shows the new
                                // state without a new search. UOName receives the login number as
                                // text, and UTime receives the local clock rather than the
                                // server's.
                                CustomerDataSet.Tables["Customer"].Rows[dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).RowIndex]["Status"] = 1;
                                CustomerDataSet.Tables["Customer"].Rows[dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).RowIndex]["UOName"] = lLoginONumber.ToString();
                                CustomerDataSet.Tables["Customer"].Rows[dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).RowIndex]["UTime"] = System.DateTime.Now;

                                bDeleted = true;
                            }
                        }
                    }

                    // ปิด Connection

                    DeleteConnection.Close();

                    // เคลียร์ข้อความ

                    this.Cursor = Cursors.Default;

                    // The success message and the picture clear come only when at least one row
                    // was updated. Skipped or failed customers already had their own message
                    // boxes.
                    if (bDeleted)
                    {
                        ClearPicture();

                        this.dtGCustomer.AutoSizeColumns();

                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickSuccess1", out m_strFormLangObjectText, out m_fFormLangFont);
                        MessageBox.Show(m_strFormLangObjectText, "Delete message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError3", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads and fits the current row's picture only when exactly one item is selected;
        /// otherwise it leaves the picture box as it is. A PicName that starts with a backslash is
        /// relative to myClass.ZenviTraPath: "\pics\a.jpg" becomes ZenviTraPath + "pics\a.jpg". Any
        /// other value is used as the full path. Only FileNotFoundException is turned into a
        /// cleared box.
        /// </summary>
        private void ShowPicture()      // แสดงรูป
        {
            if (dtGCustomer.SelectedItems.Count == 1)
            {
                string sPicFile;

                sPicFile = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PicName"].Value).TrimEnd();
                if (sPicFile != "")
                {
                    int w, h;
                    Image img = null;
                    bool bHaveFile = true;

                    // Show Picture

                    if (sPicFile[0] == '\\')
                    {
                        try
                        {
                            img = Image.FromFile(myClass.ZenviTraPath + sPicFile.Substring(1));
                        }
                        catch (FileNotFoundException)
                        {
                            bHaveFile = false;
                        }
                    }
                    else
                    {
                        try
                        {
                            img = Image.FromFile(sPicFile);
                        }
                        catch (FileNotFoundException)
                        {
                            bHaveFile = false;
                        }
                    }
                    if (bHaveFile)
                    {
                        w = img.Width;
                        h = img.Height;

                        // Fits the image in the frame while keeping its shape. Take a 400x200
                        // image (ratio 2.0) with iFRatio 1.5 and iFW 300: width 300, height
                        // 200*300/400 = 150, placed at iFX. Now take a 200x400 image (ratio 0.5)
                        // with iFH 200: height 200, width 200*200/400 = 100, and x = iFX +
                        // (300-100)/2 = iFX + 100 to centre it. Y never changes.
                        double Picture1Ratio = (double)w / h;

                        if (iFRatio <= Picture1Ratio)
                        {
                            pbPicture.Width = iFW;
                            pbPicture.Height = (int)((double)h * iFW / w);
                            pbPicture.Location = new Point(iFX, pbPicture.Location.Y);
                        }
                        else
                        {
                            pbPicture.Width = (int)((double)w * iFH / h);
                            pbPicture.Height = iFH;
                            pbPicture.Location = new Point(iFX + (int)((iFW - pbPicture.Width) / (double)2), pbPicture.Location.Y);
                        }

                        pbPicture.Image = img;
                    }
                    else
                    {
                        ClearPicture();
                    }
                }
                else
                {
                    ClearPicture();
                }
            }
        }

        /// <summary>
        /// Returns the box to the full frame of iFW by iFH at iFX with no image, and keeps the
        /// current Y. ShowPicture depends on this reset when a file is missing or PicName is empty.
        /// </summary>
        private void ClearPicture()         // ล้างรูป
        {
            pbPicture.Image = null;
            pbPicture.Location = new Point(iFX, pbPicture.Location.Y);
            pbPicture.Width = iFW;
            pbPicture.Height = iFH;
        }

        /// <summary>
        /// Characters that myClass.CheckString rejects are swallowed. Enter (13) is checked
        /// afterwards and moves focus: to the grid in any iMode above 0 when it has rows, otherwise
        /// to tbTel.
        /// </summary>
        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                 e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                if (iMode > 0)
                {
                    if (this.dtGCustomer.RowCount > 0) this.dtGCustomer.Focus();
                }
                else
                {
                    tbTel.Focus();
                }
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Needs at least one selected item. Mode 1 takes only the grid's current row even when
        /// several are selected, mode 2 takes every selected row, and any other mode does nothing.
        /// </summary>
        private void OKClick()          // ตกลง
        {
            if (dtGCustomer.SelectedItems.Count > 0)
            {
                if (iMode == 1)
                {
                    SelectOneCustomer();
                }
                else if (iMode == 2)
                {
                    OKFromPrintShippingLabel();
                }
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the current row into this form's fields for whoever opened it, then sets
        /// DialogResult to OK. When the form was shown with ShowDialog, that closes it.
        /// </summary>
        private void SelectOneCustomer()            // เลือกลูกค้าเพียง 1 คน
        {
            sCustomerNumber = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CustomerNumber"].Value).ToString();
            sName = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Name"].Value).TrimEnd();
            sTel = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Tel"].Value).TrimEnd();
            sMobile = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Mobile"].Value).TrimEnd();
            sCredit = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Credit"].Value).ToString();
            sDiscountP = Convert.ToDecimal(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            iPriceType = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PriceType"].Value);
            m_lMemberLevel = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["MemberLevel"].Value);
            m_dtMemberExpire = Convert.ToDateTime(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["MemberExpire"].Value);
            // When DeliveryID is null, m_lDeliveryID keeps its earlier value rather than being
            // reset.
            if (this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["DeliveryID"].Value != System.DBNull.Value)
            {
                m_lDeliveryID = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["DeliveryID"].Value);
            }

            // These columns arrive as bit, that is bool, so Convert.ToInt32 gives 1 for true and 0
            // for false. Any non-zero value is treated as true.
            if (Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["LimitCreditMoney"].Value) == 0)
            {
                m_bLimitCreditMoney = false;
            }
            else
            {
                m_bLimitCreditMoney = true;
            }
            m_dCreditMoney = Convert.ToDecimal(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CreditMoney"].Value);

            if (Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CanUsePromotion"].Value) == 0)
            {
                m_bCanUsePromotion = false;
            }
            else
            {
                m_bCanUsePromotion = true;
            }
            if (Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["CanCollectPoint"].Value) == 0)
            {
                m_bCanCollectPoint = false;
            }
            else
            {
                m_bCanCollectPoint = true;
            }

            m_dPoint = Convert.ToDecimal(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Point"].Value);

            // Each of these trade-term fields is assigned only when the column is not null.
            // Otherwise the field keeps its earlier value.
            if (this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["TermOfPayment"].Value != System.DBNull.Value)
            {
                m_strTermOfPayment = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["TermOfPayment"].Value).TrimEnd();
            }
            if (this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Incoterms"].Value != System.DBNull.Value)
            {
                m_strIncoterms = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["Incoterms"].Value).TrimEnd();
            }
            if (this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["ModeOfShipment"].Value != System.DBNull.Value)
            {
                m_strModeOfShipment = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["ModeOfShipment"].Value).TrimEnd();
            }
            if (this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PortOfLoading"].Value != System.DBNull.Value)
            {
                m_strPortOfLoading = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PortOfLoading"].Value).TrimEnd();
            }
            if (this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PortOfDischarge"].Value != System.DBNull.Value)
            {
                m_strPortOfDischarge = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.Row).Cells["PortOfDischarge"].Value).TrimEnd();
            }
            
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Adds each selected customer to fPPrintShippingLabel's "Label" table unless a row with
        /// the same number, address and name is already there, then updates that form's item count.
        /// Running it again with the same selection adds nothing new.
        /// </summary>
        private void OKFromPrintShippingLabel()         // ตกลง มาจากหน้าพิมพ์ใบปะหน้ากล่อง
        {
            int i;
            SqlConnection SelectConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand SelectCommand = SelectConnection.CreateCommand();
            DateTime BillingDate = System.DateTime.Now;
            DataRow[] findRows;
            Int64 iCustomerNumber;
            string sCustomerAddress;
            string sCustomerName;
            string sTel;
            string sMobile;

            SelectConnection.Open();

            // The loop walks the selection forward, since nothing is removed from the grid while
            // it runs.
            for (i = 0; i < dtGCustomer.SelectedItems.Count; i++)
            {
                iCustomerNumber = Convert.ToInt32(this.dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).Cells["CustomerNumber"].Value);
                sCustomerAddress = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).Cells["Address"].Value).TrimEnd();
                sCustomerName = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                // The duplicate check is a DataTable filter expression. Single quotes are doubled
                // so a value like O'Neil becomes 'O''Neil' inside the expression.
                findRows = fPPrintShippingLabel.LabelDataSet.Tables["Label"].Select("CustomerNumber = " + iCustomerNumber + " AND CustomerAddress = '" + sCustomerAddress.Replace("'", "''") + "' AND CustomerName = '" + sCustomerName.Replace("'", "''") + "'");
                if (findRows.Length == 0)               // ไม่ซ้ำ
                {
                    sTel = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).Cells["Tel"].Value).TrimEnd();
                    sMobile = Convert.ToString(this.dtGCustomer.GetRow(this.dtGCustomer.SelectedItems[i].Position).Cells["Mobile"].Value).TrimEnd();
                    // Joins both numbers with ", ": Tel "021" and Mobile "089" give "021, 089".
                    // Only a mobile gives "089", and only a tel keeps the tel alone.
                    if (sMobile != "")
                    {
                        if (sTel != "")
                        {
                            sTel += ", ";
                        }
                        sTel += sMobile;
                    }

                    DataRow myRow;

                    myRow = fPPrintShippingLabel.LabelDataSet.Tables["Label"].NewRow();

                    // Each new label starts with Number 1 and an empty SellComment.
                    myRow["Number"] = 1;
                    myRow["CustomerNumber"] = iCustomerNumber;
                    myRow["CustomerName"] = sCustomerName;
                    myRow["CustomerAddress"] = sCustomerAddress;
                    myRow["CustomerTel"] = sTel;
                    myRow["SellComment"] = "";

                    fPPrintShippingLabel.LabelDataSet.Tables["Label"].Rows.Add(myRow);
                    fPPrintShippingLabel.dtG01.AutoSizeColumns();
                }
            }

            SelectConnection.Close();

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            // The count comes from the label grid's RowCount after all additions, followed by the
            // localized "tList" text.
            fPPrintShippingLabel.lbNumberItems.Text = fPPrintShippingLabel.dtG01.RowCount + " " + m_strFormLangObjectText;
        }
	}
}

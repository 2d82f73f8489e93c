/*
 * Runs a self-service licence deactivation for this computer. On load the form shows a random
 * eight-character confirm code. The user must type it back and then answer a Yes/No prompt before
 * OKClick runs. OKClick reads the local customer code, fetches the server address over HTTP, then
 * checks the Customer and ActivateData tables. Every step is gated on one shared success flag, so
 * the first failure skips all later steps and its message is shown. A successful run updates both
 * tables in one transaction, locks the program out in the registry, deletes the local data file
 * and exits the application.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;
    using ZenviTra.Properties;

    public class fDeactivateProgram : Form
    {
        private Button btCancel;
        private Button btOK;
        private IContainer components = null;
        public long lLoginONumber = 0L;
        /// <summary>
        /// Must be assigned by the caller before the user can type or press OK, since the key
        /// filter and every step of OKClick dereference it.
        /// </summary>
        public MyClass myClass;
        private Label label2;
        private Label label8;
        private Label label11;
        private Label lbConfirmCode;
        private TextBox tbConfirmCode;

        public fDeactivateProgram()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each stage runs only while success is still true, and errorMessage keeps the most recent
        /// failure text. The cancelled-customer, no-matching-record and completed-deactivation
        /// outcomes also set forceExit, which ends the whole application after the message box.
        /// </summary>
        private void OKClick()
        {
            bool success = true;
            string errorMessage = "";
            string customerCode = "";
            string dataSource = "";
            bool forceExit = false;

            if (success)
            {
                fWarningMessage warning = new fWarningMessage();
                warning.lbHead.Text = "Confirm Message";
                warning.lbMessage.Text = "คุณต้องการที่ถอดสิทธิ์การใช้งาน แน่ใจหรือไม่ ?";
                warning.btOK.Text = "&Yes";
                warning.btCancel.Text = "&No";
                warning.m_bDefaultButton = 2;
                // Declining leaves errorMessage empty, so no error box is shown and the form stays
                // open for another try.
                if (warning.ShowDialog() != DialogResult.OK)
                {
                    success = false;
                    errorMessage = "";
                }
            }

            // The wait cursor is set even when the user declined; it is reset to the default
            // further down whatever the outcome.
            this.Cursor = Cursors.WaitCursor;

            if (success)
            {
                // OK is hidden once the user has confirmed, so it cannot be pressed again while
                // this run is in progress.
                this.btOK.Visible = false;
                customerCode = this.myClass.GetCustomerCodeFromFile();
                if (customerCode == "")
                {
                    success = false;
                    errorMessage = "ไม่พบรหัสลูกค้าที่อยู่ภายในเครื่องนี้";
                }
            }

            if (success)
            {
                using (WebClient webClient = new WebClient())
                {
                    try
                    {
                        // The downloaded text is the server's data source, trimmed of surrounding
                        // whitespace; any network failure ends the run with an English message.
                        dataSource = webClient.DownloadString(this.myClass.m_strAddressForDataSourceFenvoNixServer).Trim();
                    }
                    catch
                    {
                        success = false;
                        errorMessage = "Cannot read dataSource from FenvoNix website";
                    }
                }
            }

            if (success)
            {
                try
                {
                    // Text starting with '[' is resolved to an address by GetDataSourceIPAddress,
                    // and any other non-empty value is used as-is. The empty check keeps the index
                    // from throwing on an empty download.
                    if (dataSource != "" && dataSource[0] == '[')
                    {
                        dataSource = this.myClass.GetDataSourceIPAddress(dataSource);
                    }
                }
                catch
                {
                    success = false;
                    errorMessage = "Cannot read dataSource IP !";
                }
            }

            if (success)
            {
                this.myClass.m_strDataSourceFenvoNixServer = dataSource;
                // The connection string is rebuilt from the fetched data source plus the database
                // name and credentials already held in myClass.
                this.myClass.ConnectionStringFenvoNixServer = "Data Source=" + this.myClass.m_strDataSourceFenvoNixServer + ";database=" + this.myClass.m_strDatabaseNameFenvoNixServer + ";uid=" + this.myClass.m_strUserNameFenvoNixServer + ";pwd=" + this.myClass.m_strPasswordFenvoNixServer;

                SqlConnection connection = new SqlConnection(this.myClass.ConnectionStringFenvoNixServer);
                SqlCommand command = connection.CreateCommand();
                SqlTransaction transaction = null;
                SqlDataReader reader;
                long customerCancelled = 0L;
                long customerId = 0L;
                string hddModel = "";
                string hddInterface = "";
                string hddSerial = "";
                string processorId = "";
                string processorName = "";
                string[] extraData = null;
                long activateId = 0L;
                long canReactivate = 0L;
                long maxDeactivate = 0L;
                long totalDeactivate = 0L;
                long reactivateRemain = 0L;
                string storedSerial = "";

                if (success)
                {
                    try
                    {
                        connection.Open();
                    }
                    catch
                    {
                        success = false;
                        errorMessage = "Cannot open database connection to FenvoNix server!";
                    }
                }

                if (success)
                {
                    try
                    {
                        command.CommandText = "SELECT Customer.ID,Customer.CanReactivate,Customer.MaxDeactivate,Customer.TotalDeactivate,Customer.ReactivateRemain,Customer.Status FROM Customer  WHERE Customer.CustomerCode = @CustomerCode";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@CustomerCode", customerCode);
                        reader = command.ExecuteReader();
                        customerId = 0L;
                        if (reader.Read())
                        {
                            customerId = reader.GetInt32(reader.GetOrdinal("ID"));
                            canReactivate = reader.GetInt32(reader.GetOrdinal("CanReactivate"));
                            maxDeactivate = reader.GetInt32(reader.GetOrdinal("MaxDeactivate"));
                            totalDeactivate = reader.GetInt32(reader.GetOrdinal("TotalDeactivate"));
                            reactivateRemain = reader.GetInt32(reader.GetOrdinal("ReactivateRemain"));
                            // A non-NULL Status marks the customer as cancelled, whatever value it
                            // holds.
                            customerCancelled = reader.IsDBNull(reader.GetOrdinal("Status")) ? 0L : 1L;
                        }
                        reader.Close();
                        // An ID of 0 stands for no row found, because the reader leaves customerId
                        // at its reset value.
                        if (customerId == 0L)
                        {
                            success = false;
                            errorMessage = "Not found customer code in FenvoNix server !\n";
                        }
                    }
                    catch (Exception ex)
                    {
                        success = false;
                        errorMessage = "Cannot get customer data!\n" + ex.Message;
                    }
                }

                // A cancelled customer is locked out and the local file is destroyed even though
                // nothing was deactivated. forceExit then closes the application.
                if (success && customerCancelled == 1L)
                {
                    success = false;
                    errorMessage = "ลูกค้ารหัสนี้ถูกยกเลิกไปแล้ว !\nเครื่องคอมพิวเตอร์ เครื่องนี้ ไม่ได้รับอนุญาติให้ใช้โปรแกรม !\n";
                    this.myClass.MarkRegistryCannotUseProgram();
                    this.myClass.DestroyZenviTraDatFile();
                    forceExit = true;
                }

                if (success)
                {
                    // A return of 0 from GetHDDData is treated as failure to read the hardware
                    // identifiers used in the next query.
                    if (this.myClass.GetHDDData(out hddModel, out hddInterface, out hddSerial, out processorId, out processorName, out extraData, "", "") == 0)
                    {
                        success = false;
                        errorMessage = "Cannot Get Computer Data !";
                    }
                }

                if (success)
                {
                    try
                    {
                        // Model, interface, processor ID and name are matched with substring LIKE.
                        // Only active records (Status IS NULL) are considered, and several rows
                        // may match.
                        command.CommandText = "SELECT ActivateData.ID AS 'ID',RTRIM(ActivateData.HDDSerial) AS 'HDDSerial' FROM ActivateData WHERE ActivateData.CustomerID = @CustomerID AND ActivateData.HDDModel LIKE '%' + @HDDModel + '%' AND ActivateData.HDDInterface LIKE '%' + @HDDInterface + '%' AND ActivateData.ProcessorID LIKE '%' + @ProcessorID + '%' AND ActivateData.ProcessorName LIKE '%' + @ProcessorName + '%' AND ActivateData.Status IS NULL";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@CustomerID", customerId);
                        command.Parameters.AddWithValue("@HDDModel", hddModel ?? "");
                        command.Parameters.AddWithValue("@HDDInterface", hddInterface ?? "");
                        command.Parameters.AddWithValue("@ProcessorID", processorId ?? "");
                        command.Parameters.AddWithValue("@ProcessorName", processorName ?? "");
                        reader = command.ExecuteReader();
                        activateId = 0L;
                        // success is reset to false so that it can serve as the stop flag of the
                        // loop below, which ends at the first matching row.
                        success = false;
                        while (reader.Read() && !success)
                        {
                            // A SCSI interface accepts the first candidate row without a serial
                            // check. Any other interface needs CompareHDDSN to accept the stored
                            // serial.
                            if (hddInterface.Trim().ToUpper() == "SCSI")
                            {
                                activateId = reader.GetInt32(reader.GetOrdinal("ID"));
                                success = true;
                            }
                            else
                            {
                                storedSerial = reader.GetString(reader.GetOrdinal("HDDSerial")).TrimEnd(new char[0]);
                                if (this.myClass.CompareHDDSN(hddSerial, storedSerial))
                                {
                                    activateId = reader.GetInt32(reader.GetOrdinal("ID"));
                                    success = true;
                                }
                            }
                        }
                        reader.Close();
                        // With no matching activation record the machine is also locked out and
                        // forced to exit, the same as a cancelled customer.
                        if (activateId == 0L)
                        {
                            success = false;
                            errorMessage = "ไม่สามารถถอดสิทธิ์การใช้งาน เครื่องคอมพิวเตอร์เครื่องนี้ได้\nเนื่องจากไม่พบข้อมูล การลงทะเบียนของคอมพิวเตอร์เครื่องนี้\nกรุณาติดต่อเรา หากคุณต้องการถอดสิทธิ์การใช้งาน !";
                            this.myClass.MarkRegistryCannotUseProgram();
                            this.myClass.DestroyZenviTraDatFile();
                            forceExit = true;
                        }
                    }
                    catch
                    {
                        success = false;
                        errorMessage = "Cannot get activate data !";
                    }
                }

                // Only customers whose CanReactivate equals exactly 1 may deactivate themselves.
                if (success && canReactivate != 1L)
                {
                    success = false;
                    errorMessage = "ขออภัย คุณไม่มีสิทธิ์ในการถอดสิทธิ์การใช้งานเอง\nกรุณาติดต่อเรา หากคุณต้องการถอดสิทธิ์การใช้งาน !";
                }

                // The limit is inclusive. With MaxDeactivate 3, a customer at TotalDeactivate 2
                // may proceed and is stored as 3, while one already at 3 is refused.
                if (success && totalDeactivate >= maxDeactivate)
                {
                    success = false;
                    errorMessage = "จำนวนที่สามารถถอดสิทธิ์ได้ = " + maxDeactivate.ToString() + "\nถอดสิทธิ์ไปแล้ว = " + totalDeactivate.ToString() + "\nคุณถอดสิทธิ์ถึงขีดจำกัดแล้ว ไม่สามารถทำการถอดสิทธิ์ได้อีก !\n";
                }

                if (success)
                {
                    try
                    {
                        // Both UPDATEs share this transaction, so the customer counters and the
                        // activation record are committed together or not at all.
                        transaction = connection.BeginTransaction();
                        command.Transaction = transaction;
                        // The incremented values are written back as absolute values, not as
                        // increments in SQL. Both counters are raised by one.
                        totalDeactivate++;
                        reactivateRemain++;

                        command.CommandText = "UPDATE Customer SET TotalDeactivate = @TotalDeactivate,ReactivateRemain = @ReactivateRemain WHERE ID = @ID";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@TotalDeactivate", totalDeactivate);
                        command.Parameters.AddWithValue("@ReactivateRemain", reactivateRemain);
                        command.Parameters.AddWithValue("@ID", customerId);
                        command.ExecuteNonQuery();

                        // Setting Status = 1 removes this record from the active set that the
                        // lookup above searches. The current local data source details are saved
                        // with it.
                        command.CommandText = "UPDATE ActivateData SET DADataSource = @DADataSource,DADatabaseName = @DADatabaseName,DAConnectionDetail = @DAConnectionDetail,Comment = @Comment,Status = 1,UTime = GetDate() WHERE ID = @ID";
                        command.Parameters.Clear();
                        // A null local setting is sent as DBNull, because AddWithValue cannot send
                        // a null reference.
                        command.Parameters.AddWithValue("@DADataSource", (object)this.myClass.m_strDataSource ?? DBNull.Value);
                        command.Parameters.AddWithValue("@DADatabaseName", (object)this.myClass.m_strDatabaseName ?? DBNull.Value);
                        command.Parameters.AddWithValue("@DAConnectionDetail", (object)this.myClass.m_strConnectionDetail ?? DBNull.Value);
                        command.Parameters.AddWithValue("@Comment", "[Auto Comment] ลูกค้าใช้เมนูถอดสิทธิ์การใช้งาน วันที่ " + DateTime.Now.ToLongDateString() + " เวลา " + DateTime.Now.ToLongTimeString());
                        command.Parameters.AddWithValue("@ID", activateId);
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        success = false;
                        errorMessage = "Cannot update activate data !";
                    }
                }

                // The local lockout and file deletion happen only after Commit returns, so a
                // failed update leaves the machine's licence untouched.
                if (success)
                {
                    transaction.Commit();
                    transaction = null;
                    this.myClass.MarkRegistryCannotUseProgram();
                    this.myClass.DestroyZenviTraDatFile();
                    forceExit = true;
                }
                else if (transaction != null)
                {
                    transaction.Dispose();
                    transaction = null;
                }

                connection.Close();
            }

            this.Cursor = Cursors.Default;

            if (success)
            {
                MessageBox.Show(
                    "โปรแกรมได้ทำการถอดสิทธิ์การใช้งาน ออกจากคอมพิวเตอร์เครื่องนี้ เรียบร้อยแล้ว\n",
                    "Deactivate Done.",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            else if (errorMessage != "")
            {
                MessageBox.Show(
                    "ไม่สามารถถอดสิทธิ์การใช้งานได้ เนื่องจาก\n" + errorMessage,
                    "Error Message",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                // The form closes only after an error message. The declined-prompt path shows
                // nothing and leaves the dialog open.
                base.Close();
            }

            if (forceExit)
            {
                // The flag is set before Application.Exit so that other code reading
                // m_bForceExitProgram sees it during shutdown.
                this.myClass.m_bForceExitProgram = true;
                Application.Exit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an eight-character code from random values offset from '0'. Next(0, 0x4a) gives
        /// 0..73, so num2 falls in 48..121. Only digits (48-57), uppercase (65-90) and lowercase
        /// (97-122) codes are kept. For example 17 gives 65, 'A', which is appended, while 10 gives
        /// 58, ':', which is dropped and the loop draws again. The loop runs until the label holds
        /// eight characters.
        /// </summary>
        private void DeactivateProgram_Load(object sender, EventArgs e)
        {
            Random random = new Random();
            int num = 0;
            int num2 = 0;
            this.lbConfirmCode.Text = "";
            while (this.lbConfirmCode.Text.Length < 8)
            {
                num = random.Next(0, 0x4a);
                num2 = 0x30 + num;
                if (((num2 >= 0x30) && (num2 <= 0x39)) ||
                    (((num2 >= 0x41) && (num2 <= 90)) || ((num2 >= 0x61) && (num2 <= 0x7a))))
                {
                    this.lbConfirmCode.Text = this.lbConfirmCode.Text + ((char)num2).ToString();
                }
            }
        }

        /// <summary>
        /// WParam 0x1b is the Escape key code, so pressing Escape closes the form and the key
        /// counts as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive. The text box allows up to 10 characters,
            // but only an exact eight-character match passes.
            if (this.tbConfirmCode.Text == this.lbConfirmCode.Text)
            {
                this.OKClick();
            }
            else
            {
                MessageBox.Show("กรุณาป้อน Confirm Code (รหัสยืนยันการถอดสิทธิ์) ให้ตรงก่อนกดปุ่ม OK!", "Error Message",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // After a mismatch the typed text is selected so the user can simply type over it.
                this.tbConfirmCode.Focus();
                this.tbConfirmCode.SelectAll();
            }
        }

        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbConfirmCode = new System.Windows.Forms.Label();
            this.tbConfirmCode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(12, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(434, 39);
            this.label8.TabIndex = 0;
            this.label8.Text = "Deactivate Program (ถอดสิทธิ์การใช้งาน)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(88, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "ป้อนรหัสยืนยันการถอดสิทธิ์ (&Input Confirm Code)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbConfirmCode
            // 
            this.lbConfirmCode.BackColor = System.Drawing.Color.Black;
            this.lbConfirmCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbConfirmCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbConfirmCode.ForeColor = System.Drawing.Color.Lime;
            this.lbConfirmCode.Location = new System.Drawing.Point(88, 79);
            this.lbConfirmCode.Name = "lbConfirmCode";
            this.lbConfirmCode.Size = new System.Drawing.Size(278, 35);
            this.lbConfirmCode.TabIndex = 2;
            this.lbConfirmCode.Tag = "";
            this.lbConfirmCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbConfirmCode
            // 
            this.tbConfirmCode.BackColor = System.Drawing.Color.White;
            this.tbConfirmCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbConfirmCode.ForeColor = System.Drawing.Color.Blue;
            this.tbConfirmCode.Location = new System.Drawing.Point(88, 139);
            this.tbConfirmCode.MaxLength = 10;
            this.tbConfirmCode.Name = "tbConfirmCode";
            this.tbConfirmCode.Size = new System.Drawing.Size(278, 31);
            this.tbConfirmCode.TabIndex = 4;
            this.tbConfirmCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbConfirmCode_KeyPress);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(88, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(278, 23);
            this.label11.TabIndex = 1;
            this.label11.Text = "รหัสยืนยันการถอดสิทธิ์ (Confirm Code)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Coral;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(337, 201);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(207, 201);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(124, 32);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "&OK (ถอดสิทธิ์)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fDeactivateProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 245);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbConfirmCode);
            this.Controls.Add(this.tbConfirmCode);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label8);
            this.Name = "fDeactivateProgram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Deactivate Program (ถอดสิทธิ์การใช้งาน)";
            this.Load += new System.EventHandler(this.DeactivateProgram_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Each keystroke is passed to CheckString, and any character it rejects is suppressed by
        /// marking the event handled.
        /// </summary>
        private void tbConfirmCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}

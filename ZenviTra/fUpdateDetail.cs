/*
 * Shows the update notes for the installed version and, on request, checks online for the latest
 * version. At load, the local file updatedetail.dat fills the first tab and the running version is
 * shown. The Get Online Detail button runs one chain of steps. It reads the customer code from
 * customercode.dat, downloads the database server address and resolves it if bracketed. It then
 * connects, reads that customer's update expiry date, and downloads the latest version number and
 * its notes. Each stage runs only while boolResult is true, so the first failure skips the rest
 * and its errMsg is shown at the end.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.IO;
using System.Text;

namespace ZenviTra
{
	public class fUpdateDetail : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplies the program version, download addresses and server credentials, and receives
        /// the resolved server address and connection string written during the online check.
        /// </summary>
        public MyClass myClass;
        
        private System.Windows.Forms.TextBox tbCurrentUpdateDetail;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TabControl tcUpdateDetail;
        private System.Windows.Forms.TabPage tpCurrentUpdateDetail;
        private System.Windows.Forms.TabPage tpOnlineUpdateDetail;
        
        private System.Windows.Forms.Button btShowOnlineUpdateDetail;
        private System.Windows.Forms.TextBox tbLatestUpdateDetail;
        private System.Windows.Forms.Label lbCurrentUseVersion;
        private System.Windows.Forms.Label lbLatestVersion;
        private System.Windows.Forms.Label lbUpdateExpire;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fUpdateDetail()
		{
		    InitializeComponent();
        }

        private void UpdateDetail_Load(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

            // A missing or unreadable notes file leaves the first tab empty without any message.
            LoadUpdateFile();

            lbCurrentUseVersion.Text = "Current Use Version = " + myClass.m_strProgramVersion;
        }

        // Capture Esc-Key to avoid beep
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void LoadUpdateFile()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Encoding.Default reads the file in the system's ANSI code page, unlike the
                // online notes, which are decoded as UTF-16; any failure is swallowed and the
                // cursor is still restored.
                StreamReader stFileReader = new StreamReader(System.IO.File.OpenRead("updatedetail.dat"), System.Text.Encoding.Default);
                tbCurrentUpdateDetail.Text = stFileReader.ReadToEnd();
                stFileReader.Close();
            }
            catch
            {
            }
            this.Cursor = Cursors.Default;
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void tbUpdateDetail_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Discards every typed character, so the notes cannot be edited by typing.
            e.Handled = true;
        }

        private void tbUpdateDetail_Enter(object sender, System.EventArgs e)
        {
            // Puts the caret at the start with nothing selected, so focusing the box does not
            // highlight all the notes.
            tbCurrentUpdateDetail.Select(0, 0);
        }

        private void fUpdateDetail_Shown(object sender, System.EventArgs e)
        {
            // Clears the initial selection once, when the form first appears.
            tbCurrentUpdateDetail.Select(0, 0);
        }

        private void tbOnlineUpdateDetail_Resize(object sender, System.EventArgs e)
        {

        }

        #region btShowOnlineUpdateDetail_Click Function

        /// <summary>
        /// For example, without Internet the address download fails, errMsg is set there, and the
        /// database query and both later downloads are skipped.
        /// </summary>
        private void btShowOnlineUpdateDetail_Click(object sender, System.EventArgs e)
        {
            SqlConnection cnn = null;
            SqlCommand cmd = null;
            SqlDataReader dr;

            int numCol;

            WebClient cFenvoNixWeb = new WebClient();

            bool boolResult = true;
            string errMsg = "";
            string latestData = "";
            string latestVersion = "";

            StreamReader sr = null;
            string sBuff = "";
            bool bExistFile = false;

            string customerCodeFromFile = "";

            // Starts as one year ago and is replaced only when the customer row is found.
            DateTime updateExpire = DateTime.Now.AddYears(-1);

            string strIPAddress = "";


            #region Open Connector

            Cursor = Cursors.WaitCursor;

            #endregion

            #region Read Customer Code From File

            if (boolResult == true)
            {
                try
                {
                    sr = new StreamReader(System.IO.File.OpenRead("customercode.dat"), System.Text.Encoding.Default);
                    sr.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);

                    // Every line is read and only the last one is kept, trimmed; for a file
                    // holding "ABC" followed by an empty line, sBuff ends as "" and the customer
                    // code stays empty.
                    while (!sr.EndOfStream)
                    {
                        sBuff = sr.ReadLine().Trim();
                    }

                    // Set only after reading completes, and it alone decides whether sr is closed
                    // below.
                    bExistFile = true;

                    if (sBuff != "")
                    {
                        customerCodeFromFile = sBuff;
                    }
                }
                catch
                {
                    boolResult = false;
                    errMsg = "ไม่พบรหัสลูกค้าภายในเครื่องนี้ !";
                }
            }

            #endregion

            #region Close File

            if (bExistFile == true)
            {
                sr.Close();
            }

            #endregion

            #region Get DataSource

            if (boolResult == true)
            {
                try
                {
                    // The downloaded text, trimmed, becomes the SQL Server data source.
                    strIPAddress = cFenvoNixWeb.DownloadString(myClass.m_strAddressForDataSourceFenvoNixServer).Trim();
                }
                catch
                {
                    boolResult = false;
                    errMsg = "Cannot Get DataSource !\nอาจเป็นเพราะว่า คุณยังไม่ได้เชื่อมต่อ Internet !";
                }

                if (cFenvoNixWeb != null)
                {
                    cFenvoNixWeb.Dispose();
                }
            }

            #endregion

            #region Get IP Address for Address ByName

            if (boolResult == true)
            {
                try
                {
                    if (strIPAddress != "")
                    {
                        // A leading '[' marks a value that GetDataSourceIPAddress must turn into
                        // an address; any other text is used as it stands.
                        if (strIPAddress[0] == '[')
                        {
                            strIPAddress = myClass.GetDataSourceIPAddress(strIPAddress);
                        }
                    }
                }
                catch
                {
                    boolResult = false;
                }
            }

            #endregion

            #region Open Connection

            if (boolResult == true)
            {
                try
                {
                    // Written to myClass before connecting, so the new address and connection
                    // string remain there even if opening the connection fails.
                    myClass.m_strDataSourceFenvoNixServer = strIPAddress;

                    myClass.ConnectionStringFenvoNixServer = "Data Source=" + myClass.m_strDataSourceFenvoNixServer + ";" + "database=" + myClass.m_strDatabaseNameFenvoNixServer + ";uid=" + myClass.m_strUserNameFenvoNixServer + ";pwd=" + myClass.m_strPasswordFenvoNixServer;

                    cnn = new SqlConnection(myClass.ConnectionStringFenvoNixServer);
                    cmd = cnn.CreateCommand();
                    cnn.Open();
                }
                catch
                {
                    boolResult = false;
                    errMsg = "ไม่สามารถเชื่อมต่อไปยังเครื่อง Sever FenvoNix ได้ !\nอาจเป็นเพราะว่า คุณยังไม่ได้เชื่อมต่อ Internet\nอาจเป็นเพราะ ไม่อยู่ในเวลาทำการ หรือไม่ก็ Server กำลัง Restart\nกรุณาลองใหม่ภายหลัง !";
                }
            }

            #endregion

            #region Get Update Expire

            if (boolResult == true)
            {
                try
                {
                    // Only customers whose Status is NULL qualify, and only the first matching row
                    // is read; no row means the code is rejected, and a NULL UpdateExpire makes
                    // GetDateTime throw, whose message is then shown.
                    cmd.CommandText = "SELECT Customer.UpdateExpire FROM Customer " +
                                      " WHERE Customer.CustomerCode = @CustomerCode" +
                                      " AND Customer.Status IS NULL";
                    cmd.Parameters.AddWithValue("@CustomerCode", customerCodeFromFile);

                    dr = cmd.ExecuteReader();

                    if (dr.Read())
                    {
                        numCol = dr.GetOrdinal("UpdateExpire");
                        updateExpire = dr.GetDateTime(numCol);

                        // Filled as soon as the date is read, so it stays visible even if a later
                        // download fails.
                        lbUpdateExpire.Text = "Update Expire (สามารถ Update ได้ถึงวันที่) = " + updateExpire.ToLongDateString();
                    }
                    else
                    {
                        boolResult = false;
                        errMsg = "รหัสลูกค้าไม่ถูกต้อง - คุณไม่มีสิทธิ์ในการ Update โปรแกรม !";
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    boolResult = false;
                    errMsg = ex.Message;
                }
            }            

            #endregion

            #region Close Connection

            // cnn is null when an earlier stage failed before a connection was created; otherwise
            // the connection is closed before the web downloads, whatever the query's outcome.
            if (cnn != null)
            {
                cnn.Close();
            }

            #endregion

            #region Get Version

            if (boolResult == true)
            {
                try
                {
                    // The file name is appended directly, so m_strAddressForFenvoNixUpdate must
                    // end with a separator; the version label is set before the notes download is
                    // tried.
                    latestVersion = cFenvoNixWeb.DownloadString(myClass.m_strAddressForFenvoNixUpdate + "latestversion.txt").Trim();
                    lbLatestVersion.Text = "Latest Version = " + latestVersion;
                }
                catch
                {
                    boolResult = false;
                    errMsg = "ไม่สามารถอ่านข้อมูล Version ล่าสุดจาก Server FenvoNix ได้\nอาจเป็นเพราะว่า คุณยังไม่ได้เชื่อมต่อ Internet\nหรือ Server FenvoNix กำลังอยู่ในระหว่าง Maintenance\nกรุณาลองใหม่ภายหลัง !";
                }

                if (cFenvoNixWeb != null)
                {
                    cFenvoNixWeb.Dispose();
                }
            }

            #endregion

            #region Get Detail

            if (boolResult == true)
            {
                try
                {
                    // The notes file is decoded as UTF-16, while the version text above uses the
                    // client's default encoding.
                    cFenvoNixWeb.Encoding = System.Text.Encoding.Unicode;
                    latestData = cFenvoNixWeb.DownloadString(myClass.m_strAddressForFenvoNixUpdate + "UpdateDetail.dat");

                    tbLatestUpdateDetail.Text = latestData;
                    // The box starts hidden and is shown only once notes have arrived.
                    tbLatestUpdateDetail.Visible = true;
                    tbLatestUpdateDetail.Select(0, 0);
                }
                catch
                {
                    boolResult = false;
                    errMsg = "ไม่สามารถอ่านข้อมูล Update Detail จาก Server FenvoNix ได้\nอาจเป็นเพราะว่า คุณยังไม่ได้เชื่อมต่อ Internet\nหรือ Server FenvoNix กำลังอยู่ในระหว่าง Maintenance\nกรุณาลองใหม่ภายหลัง !";
                }

                if (cFenvoNixWeb != null)
                {
                    cFenvoNixWeb.Dispose();
                }
            }

            #endregion

            #region Close Connector

            // Restored before the message box so the wait cursor does not stay up while the user
            // reads the error.
            Cursor = Cursors.Default;

            #endregion
            

            #region Show Detail

            if (boolResult == true)
            {
                // On success the button is hidden so the chain cannot run again; on failure it
                // stays visible for a retry.
                btShowOnlineUpdateDetail.Visible = false;

                // เปิด Tab Latest Version (Version ล่าสุด)
                tcUpdateDetail.SelectedTab = tpOnlineUpdateDetail;
            }
            else
            {
                MessageBox.Show(errMsg, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            #endregion
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only tbCurrentUpdateDetail gets the KeyPress and Enter handlers that block typing and
        /// clear the selection; tbLatestUpdateDetail starts hidden until the online notes load.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbCurrentUpdateDetail = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.tcUpdateDetail = new System.Windows.Forms.TabControl();
            this.tpCurrentUpdateDetail = new System.Windows.Forms.TabPage();
            this.tpOnlineUpdateDetail = new System.Windows.Forms.TabPage();
            this.btShowOnlineUpdateDetail = new System.Windows.Forms.Button();
            this.tbLatestUpdateDetail = new System.Windows.Forms.TextBox();
            this.lbCurrentUseVersion = new System.Windows.Forms.Label();
            this.lbLatestVersion = new System.Windows.Forms.Label();
            this.lbUpdateExpire = new System.Windows.Forms.Label();
            this.tcUpdateDetail.SuspendLayout();
            this.tpCurrentUpdateDetail.SuspendLayout();
            this.tpOnlineUpdateDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCurrentUpdateDetail
            // 
            this.tbCurrentUpdateDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCurrentUpdateDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCurrentUpdateDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCurrentUpdateDetail.Location = new System.Drawing.Point(6, 6);
            this.tbCurrentUpdateDetail.Multiline = true;
            this.tbCurrentUpdateDetail.Name = "tbCurrentUpdateDetail";
            this.tbCurrentUpdateDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbCurrentUpdateDetail.Size = new System.Drawing.Size(958, 390);
            this.tbCurrentUpdateDetail.TabIndex = 0;
            this.tbCurrentUpdateDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUpdateDetail_KeyPress);
            this.tbCurrentUpdateDetail.Enter += new System.EventHandler(this.tbUpdateDetail_Enter);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(876, 475);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(105, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tcUpdateDetail
            // 
            this.tcUpdateDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tcUpdateDetail.Controls.Add(this.tpCurrentUpdateDetail);
            this.tcUpdateDetail.Controls.Add(this.tpOnlineUpdateDetail);
            this.tcUpdateDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tcUpdateDetail.Location = new System.Drawing.Point(3, 2);
            this.tcUpdateDetail.Name = "tcUpdateDetail";
            this.tcUpdateDetail.SelectedIndex = 0;
            this.tcUpdateDetail.Size = new System.Drawing.Size(978, 431);
            this.tcUpdateDetail.TabIndex = 0;
            // 
            // tpCurrentUpdateDetail
            // 
            this.tpCurrentUpdateDetail.BackColor = System.Drawing.Color.Chocolate;
            this.tpCurrentUpdateDetail.Controls.Add(this.tbCurrentUpdateDetail);
            this.tpCurrentUpdateDetail.Location = new System.Drawing.Point(4, 25);
            this.tpCurrentUpdateDetail.Name = "tpCurrentUpdateDetail";
            this.tpCurrentUpdateDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tpCurrentUpdateDetail.Size = new System.Drawing.Size(970, 402);
            this.tpCurrentUpdateDetail.TabIndex = 0;
            this.tpCurrentUpdateDetail.Text = "Current Use (Version ที่ใช้อยู่)";
            // 
            // tpOnlineUpdateDetail
            // 
            this.tpOnlineUpdateDetail.BackColor = System.Drawing.Color.Black;
            this.tpOnlineUpdateDetail.Controls.Add(this.tbLatestUpdateDetail);
            this.tpOnlineUpdateDetail.Location = new System.Drawing.Point(4, 25);
            this.tpOnlineUpdateDetail.Name = "tpOnlineUpdateDetail";
            this.tpOnlineUpdateDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tpOnlineUpdateDetail.Size = new System.Drawing.Size(970, 402);
            this.tpOnlineUpdateDetail.TabIndex = 1;
            this.tpOnlineUpdateDetail.Text = "Latest Version (Version ล่าสุด)";
            this.tpOnlineUpdateDetail.Resize += new System.EventHandler(this.tbOnlineUpdateDetail_Resize);
            // 
            // btShowOnlineUpdateDetail
            // 
            this.btShowOnlineUpdateDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btShowOnlineUpdateDetail.BackColor = System.Drawing.Color.Yellow;
            this.btShowOnlineUpdateDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btShowOnlineUpdateDetail.Location = new System.Drawing.Point(735, 436);
            this.btShowOnlineUpdateDetail.Name = "btShowOnlineUpdateDetail";
            this.btShowOnlineUpdateDetail.Size = new System.Drawing.Size(246, 32);
            this.btShowOnlineUpdateDetail.TabIndex = 4;
            this.btShowOnlineUpdateDetail.Text = "&Get Online Detail (แสดงรายละเอียด)";
            this.btShowOnlineUpdateDetail.UseVisualStyleBackColor = false;
            this.btShowOnlineUpdateDetail.Click += new System.EventHandler(this.btShowOnlineUpdateDetail_Click);
            // 
            // tbLatestUpdateDetail
            // 
            this.tbLatestUpdateDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLatestUpdateDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLatestUpdateDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLatestUpdateDetail.Location = new System.Drawing.Point(6, 6);
            this.tbLatestUpdateDetail.Multiline = true;
            this.tbLatestUpdateDetail.Name = "tbLatestUpdateDetail";
            this.tbLatestUpdateDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLatestUpdateDetail.Size = new System.Drawing.Size(958, 390);
            this.tbLatestUpdateDetail.TabIndex = 1;
            this.tbLatestUpdateDetail.Visible = false;
            // 
            // lbCurrentUseVersion
            // 
            this.lbCurrentUseVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCurrentUseVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbCurrentUseVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCurrentUseVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCurrentUseVersion.Location = new System.Drawing.Point(10, 436);
            this.lbCurrentUseVersion.Name = "lbCurrentUseVersion";
            this.lbCurrentUseVersion.Size = new System.Drawing.Size(522, 23);
            this.lbCurrentUseVersion.TabIndex = 1;
            this.lbCurrentUseVersion.Text = "Current Version Use (Version ที่ใช้อยู่) = ";
            this.lbCurrentUseVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLatestVersion
            // 
            this.lbLatestVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLatestVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbLatestVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLatestVersion.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbLatestVersion.Location = new System.Drawing.Point(10, 458);
            this.lbLatestVersion.Name = "lbLatestVersion";
            this.lbLatestVersion.Size = new System.Drawing.Size(522, 23);
            this.lbLatestVersion.TabIndex = 2;
            this.lbLatestVersion.Text = "Latest Version (Version ล่าสุด) = [ กรุณากดปุ่ม Get Online Detail ]";
            this.lbLatestVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUpdateExpire
            // 
            this.lbUpdateExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbUpdateExpire.BackColor = System.Drawing.Color.Transparent;
            this.lbUpdateExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUpdateExpire.ForeColor = System.Drawing.Color.Blue;
            this.lbUpdateExpire.Location = new System.Drawing.Point(10, 480);
            this.lbUpdateExpire.Name = "lbUpdateExpire";
            this.lbUpdateExpire.Size = new System.Drawing.Size(522, 23);
            this.lbUpdateExpire.TabIndex = 3;
            this.lbUpdateExpire.Text = "Update Expire (สามารถ Update ได้ถึงวันที่) = [ กรุณากดปุ่ม Get Online Detail ]";
            this.lbUpdateExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fUpdateDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 512);
            this.Controls.Add(this.btShowOnlineUpdateDetail);
            this.Controls.Add(this.lbUpdateExpire);
            this.Controls.Add(this.lbLatestVersion);
            this.Controls.Add(this.lbCurrentUseVersion);
            this.Controls.Add(this.tcUpdateDetail);
            this.Controls.Add(this.btCancel);
            this.Name = "fUpdateDetail";
            this.ShowInTaskbar = false;
            this.Text = "Update Detail (ข้อมูลการ Update ในแต่ละ Version)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.UpdateDetail_Load);
            this.Shown += new System.EventHandler(this.fUpdateDetail_Shown);
            this.tcUpdateDetail.ResumeLayout(false);
            this.tpCurrentUpdateDetail.ResumeLayout(false);
            this.tpCurrentUpdateDetail.PerformLayout();
            this.tpOnlineUpdateDetail.ResumeLayout(false);
            this.tpOnlineUpdateDetail.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}

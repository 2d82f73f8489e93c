/*
 * A tray program that checks, when it loads, that this machine may report for a customer, then
 * keeps writing the machine's public address, as the database server sees it, into that customer's
 * row. Load runs a chain of checks: a single running copy, a "(local)" host entry in
 * connection.dat, a code in customercode.dat, an open connection, and a matching customer row.
 * Load leaves myClass.ConnectionString and m_lCustomerID set, and every later update relies on
 * both, so an update can only follow a successful Load. After each successful update a one-second
 * timer counts m_lSecondCount down, and the update runs again when the count reaches zero.
 * m_bCanCloseProgram decides whether closing the form ends the program or only hides it to the
 * tray.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EmergencyDDNS
{
    /// <summary>
    /// Tray form that checks this PC is the server, looks up the customer, then reports the WAN IP
    /// every m_lCountTimeInSecond seconds while the emergency flag stays on.
    /// </summary>
    public class EmergencyDDNS : System.Windows.Forms.Form
    { 
        /// <summary>
        /// Set to Visible = false in InitializeComponent, so updates come from Load and the timer
        /// rather than from this button.
        /// </summary>
        private System.Windows.Forms.Button btUpdateServerIP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbCustomerCode;
        private System.Windows.Forms.Label lbHead;
        private System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbServerWANIP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbNextUpdate;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its interval is 1000 ms and nothing here enables it until btUpdateServerIPClick
        /// succeeds.
        /// </summary>
        private System.Windows.Forms.Timer tmTimeChange;
        private System.Windows.Forms.Label lbLastUpdateTime;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Visible from construction; both exit paths dispose it before closing so the icon does
        /// not stay in the tray.
        /// </summary>
        private System.Windows.Forms.NotifyIcon EmergencyDDNSTray;
        private System.Windows.Forms.ContextMenuStrip myMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ShowDialogToolStrip;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStrip;
        /// <summary>
        /// The timer, tray icon and context menu are created with this container, so disposing it
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the connection settings and the connection string built in Load and reused by
        /// every update.
        /// </summary>
        private MyClass myClass = new MyClass();
        /// <summary>
        /// Set once in Load from Customer.ID; the UPDATE embeds it directly in its WHERE clause.
        /// </summary>
        private Int64 m_lCustomerID = 0;
        /// <summary>
        /// Refresh period in seconds; 3600 shows as "60 Minute 00 Second" at the start of the
        /// countdown.
        /// </summary>
        private Int64 m_lCountTimeInSecond = 3600;
        /// <summary>
        /// Seconds left until the next update; reset to m_lCountTimeInSecond after each successful
        /// update and lowered by one on each tick.
        /// </summary>
        private Int64 m_lSecondCount = 0;
        /// <summary>
        /// Only when true does FormClosing let the form actually close; otherwise closing just
        /// hides it to the tray.
        /// </summary>
        private bool m_bCanCloseProgram = false;

        /// <summary>
        /// Disposing components releases the timer, tray icon and menu; the base call disposes the
        /// child controls in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Left-column captions sit at x=12, right-aligned, and value labels sit at x=254. This
        /// method also wires the Load, FormClosing, Tick and menu handlers, so it must run before
        /// the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmergencyDDNS));
            this.btUpdateServerIP = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lbCustomerCode = new System.Windows.Forms.Label();
            this.lbHead = new System.Windows.Forms.Label();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbServerWANIP = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbNextUpdate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tmTimeChange = new System.Windows.Forms.Timer(this.components);
            this.lbLastUpdateTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.EmergencyDDNSTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.myMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ShowDialogToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.myMenuStrip.SuspendLayout();
            this.SuspendLayout();
            this.btUpdateServerIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(222)));
            this.btUpdateServerIP.Location = new System.Drawing.Point(538, 312);
            this.btUpdateServerIP.Name = "btUpdateServerIP";
            this.btUpdateServerIP.Size = new System.Drawing.Size(171, 56);
            this.btUpdateServerIP.TabIndex = 3;
            this.btUpdateServerIP.Text = "Update Server IP";
            this.btUpdateServerIP.UseVisualStyleBackColor = true;
            this.btUpdateServerIP.Visible = false;
            this.btUpdateServerIP.Click += new System.EventHandler(this.btUpdateServerIP_Click);

            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(12, 213);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(236, 31);
            this.label5.TabIndex = 1;
            this.label5.Text = "Customer Code";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.lbCustomerCode.BackColor = System.Drawing.Color.PapayaWhip;
            this.lbCustomerCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerCode.Location = new System.Drawing.Point(254, 213);
            this.lbCustomerCode.Name = "lbCustomerCode";
            this.lbCustomerCode.Size = new System.Drawing.Size(237, 31);
            this.lbCustomerCode.TabIndex =2;
            this.lbCustomerCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHead.BackColor = System.Drawing.Color.Black;
            this.lbHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead.ForeColor = System.Drawing.Color.White;
            this.lbHead.Location = new System.Drawing.Point(12, 9);
            this.lbHead.Name = "lbHead";
            this.lbHead.Size = new System.Drawing.Size(697, 189);
            this.lbHead.TabIndex = 0;
            this.lbHead.Text = "Head Text";
            this.lbHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lbCustomerName.BackColor = System.Drawing.Color.PapayaWhip;
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.Location = new System.Drawing.Point(254, 244);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(455, 31);
            this.lbCustomerName.TabIndex = 6;
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 244);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(236, 31);
            this.label2.TabIndex = 5;
            this.label2.Text = "Customer Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.lbServerWANIP.BackColor = System.Drawing.Color.PapayaWhip;
            this.lbServerWANIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbServerWANIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbServerWANIP.ForeColor = System.Drawing.Color.Blue;
            this.lbServerWANIP.Location = new System.Drawing.Point(254, 275);
            this.lbServerWANIP.Name = "lbServerWANIP";
            this.lbServerWANIP.Size = new System.Drawing.Size(237, 31);
            this.lbServerWANIP.TabIndex = 8;
            this.lbServerWANIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 275);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(236, 31);
            this.label3.TabIndex = 7;
            this.label3.Text = "Last Update Server WAN IP Address";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.lbNextUpdate.BackColor = System.Drawing.Color.PapayaWhip;
            this.lbNextUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNextUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNextUpdate.ForeColor = System.Drawing.Color.Red;
            this.lbNextUpdate.Location = new System.Drawing.Point(254, 337);
            this.lbNextUpdate.Name = "lbNextUpdate";
            this.lbNextUpdate.Size = new System.Drawing.Size(237, 31);
            this.lbNextUpdate.TabIndex = 10;
            this.lbNextUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 337);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(236, 31);
            this.label4.TabIndex = 9;
            this.label4.Text = "Next Update Time";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tmTimeChange.Interval = 1000;
            this.tmTimeChange.Tick += new System.EventHandler(this.tmTimeChange_Tick);

            this.lbLastUpdateTime.BackColor = System.Drawing.Color.PapayaWhip;
            this.lbLastUpdateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLastUpdateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLastUpdateTime.ForeColor = System.Drawing.Color.Green;
            this.lbLastUpdateTime.Location = new System.Drawing.Point(254, 306);
            this.lbLastUpdateTime.Name = "lbLastUpdateTime";
            this.lbLastUpdateTime.Size = new System.Drawing.Size(237, 31);
            this.lbLastUpdateTime.TabIndex = 12;
            this.lbLastUpdateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(12, 306);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(236, 31);
            this.label6.TabIndex = 11;
            this.label6.Text = "Last Update Time";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.EmergencyDDNSTray.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.EmergencyDDNSTray.BalloonTipText = "Right click on this icon and select Exit for exit program.";
            this.EmergencyDDNSTray.BalloonTipTitle = "FenvoNix Emergency Dynamic DNS";
            this.EmergencyDDNSTray.ContextMenuStrip = this.myMenuStrip;
            this.EmergencyDDNSTray.Icon = ((System.Drawing.Icon)(resources.GetObject("EmergencyDDNSTray.Icon")));
            this.EmergencyDDNSTray.Text = "FenvoNix Emergency Dynamic DNS";
            this.EmergencyDDNSTray.Visible = true;
            this.EmergencyDDNSTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.EmergencyDDNSTray_MouseDoubleClick);

            this.myMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ShowDialogToolStrip, this.ExitToolStrip});
            this.myMenuStrip.Name = "CaptureScreenTrayMenuStrip";
            this.myMenuStrip.ShowImageMargin = false;
            this.myMenuStrip.Size = new System.Drawing.Size(116, 48);

            this.ShowDialogToolStrip.Name = "ShowDialogToolStrip";
            this.ShowDialogToolStrip.Size = new System.Drawing.Size(115, 22);
            this.ShowDialogToolStrip.Text = "Show Dialog";
            this.ShowDialogToolStrip.Click += new System.EventHandler(this.ShowDialogToolStrip_Click);
 
            this.ExitToolStrip.Name = "ExitToolStrip";
            this.ExitToolStrip.Size = new System.Drawing.Size(115, 22);
            this.ExitToolStrip.Text = "Exit";
            this.ExitToolStrip.Click += new System.EventHandler(this.ExitToolStrip_Click);


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGreen;
            this.ClientSize = new System.Drawing.Size(721, 392);
            this.Controls.Add(this.lbLastUpdateTime);
            this.Controls.Add(this.btUpdateServerIP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbNextUpdate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbServerWANIP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbHead);
            this.Controls.Add(this.lbCustomerCode);
            this.Controls.Add(this.label5);
            this.Name = "EmergencyDDNS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenvoNix Emergency Dynamic DNS For Server";
            this.Load += new System.EventHandler(this.EmergencyDDNS_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmergencyDDNS_FormClosing);
            this.myMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only builds the controls; every check and the first update wait for the Load event.
        /// </summary>
        public EmergencyDDNS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs a chain of checks, each gated on bResult, so the first failure skips the rest and
        /// its message is the one shown.
        /// </summary>
        private void EmergencyDDNS_Load(object sender, EventArgs e)
        {
            // Stays null unless the connection step is reached, which lets the close after the
            // chain skip it.
            SqlConnection	sqlConn = null;
            SqlCommand		sqlCmd = null;
            SqlDataReader	sqlDataReader;
            // Success flag for the whole chain; each later step runs only while it is still true.
            Boolean			bResult = true;
            // Holds the message of whichever step failed first, because later steps are skipped
            // once bResult is false.
            String			strErrorMessage = "";
            // Becomes true during connection.dat parsing when some entry's host contains
            // "(local)".
            Boolean			bServerIP = false;

            // The instruction text goes into lbHead before any check runs, so it is in place
            // whenever the form is shown.
            lbHead.Text = "ทาง FenvoNix จะเปิดระบบ FenvoNix Emergency Dynamic DNS ฉุกเฉินให้กับลูกค้าใช้งาน\nในกรณีที่ Server Dynamic DNS ฟรีที่ทาง FenvoNix สมัครให้ลูกค้าใช้งาน มีปัญหาเท่านั้น\nซึ่งในสถานการ์ณปกติ จะไม่สามารถใช้ FenvoNix Emergency Dynamic DNS ได้\n\nวิธีใช้งาน\n- เครื่องที่จะใช้งานโปรแกรมนี้จะต้องเป็นเครื่อง Server เท่านั้น\n- กดที่ปุ่ม Update Server IP\n- หาก Internet ที่ใช้งานมีการเปลี่ยน IP หรือมีการ Restart Rounter ให้เรียกใช้งานโปรแกรมนี้เพื่อ Update Server IP อีกครั้งหนึ่ง";

            // หาก run process ซ้อนกันได้ ก็จะ run 2 copies และจะมีปัญหา
            if (bResult == true)
            {
                System.Diagnostics.Process[] pProcess;
                // The count includes this process, so more than one means another copy is already
                // running. Renaming the executable makes this check miss it.
                pProcess = System.Diagnostics.Process.GetProcessesByName("EmergencyDDNSForServer");
                if (pProcess.Length > 1)
                {
                    bResult = false;
                    strErrorMessage = "โปรแกรม FenvoNix Emergency Dynamic DNS For Server ได้ run อยุ่แล้ว\nไม่สามารถ run process ซ้อนกันได้ !";
                }
            }

            if (bResult == true)
            {
                try
                {
                    // Read connection.dat
                    FileStream file = new FileStream("connection.dat", FileMode.Open);
                    // BinaryReader reads Int32 values as four little-endian bytes and strings with
                    // a length prefix, so each field must be read in file order.
                    BinaryReader binReader = new BinaryReader(file);

                    // Each entry's fields are read into these in order so the reader stays aligned
                    // on the next entry; only strHost decides the outcome.
                    Int64 lIDCounter = 0;
                    String strHost = "";
                    String strDatabaseName = "";
                    String strUserName = "";
                    String strPassword = "";
                    Int64 lNumberOfConnection = 1;
                    String strRemoveTRL = "";
                    Int32 nNumberOfRows = 0;
                    Int32 nRow = 0;
                    Int64 lTime = 0;
                    byte btByte = 0;
                    long lLength = 0;

                    // A first byte of 0 marks the layout carrying credentials and a length word;
                    // any other first byte is the older layout, which is reread from offset 0.
                    btByte = binReader.ReadByte();
                    if (btByte != 0)
                    {
                        lLength = 0;
                    }
                    else
                    {
                        // Example: bytes 00 01 00 00 00 give first byte 0 and then lLength 1,
                        // which selects the layout with credentials.
                        lLength = binReader.ReadInt32();
                    }

                    // Any length other than 0 or 1 reads no entries, leaving bServerIP false and
                    // rejecting the machine.
                    if (lLength == 0)
                    {
                        // A file starting with byte 0 followed by a length word of 0 also ends up
                        // here; bytes 0 to 3 are then all zero, so the row count is 0, no entry is
                        // checked and the machine is rejected.
                        file.Seek(0, SeekOrigin.Begin);
                        // In the older layout the file starts with the row count followed by a
                        // second Int32 kept in nRow.
                        nNumberOfRows = binReader.ReadInt32();
                        nRow = binReader.ReadInt32();

                        for (int i = 0; i < nNumberOfRows; i++)
                        {
                            lIDCounter = binReader.ReadInt32();       // IDCounter
                            strHost = binReader.ReadString();
                            strDatabaseName = binReader.ReadString(); // DatabaseName
                            lTime = binReader.ReadInt32();
                            // Divides by nNumberOfRows + nRow; both zero cannot reach here because the
                            // loop body never runs when nNumberOfRows is 0.
                            lTime = lTime / (nNumberOfRows + nRow);
                            strRemoveTRL = binReader.ReadString();    // RemoveTRL
                            // The PC counts as the server if any entry's host names "(local)", not
                            // only the last one read.
                            if (strHost.Contains("(local)") == true)
                            {
                                bServerIP = true;
                            }
                        }
                    }
                    else if (lLength == 1)
                    {
                        // In this layout the row count follows the five-byte prefix, so there is
                        // no rewind.
                        nNumberOfRows = binReader.ReadInt32();
                        nRow = binReader.ReadInt32();

                        // Entries in this layout hold a user name, a password and a connection
                        // count in addition to the older fields, and they are read in that exact
                        // order.
                        for (int i = 0; i < nNumberOfRows; i++)
                        {
                            lIDCounter = binReader.ReadInt32();     // IDCounter
                            strHost = binReader.ReadString();
                            strDatabaseName = binReader.ReadString();
                            strUserName = binReader.ReadString();
                            strPassword = binReader.ReadString();
                            lTime = binReader.ReadInt32();
                            lNumberOfConnection = binReader.ReadInt32();
                            strRemoveTRL = binReader.ReadString(); // RemoveTRL
                            if (strHost.Contains("(local)") == true)
                            {
                                bServerIP = true;
                            }                       
                        }
                    }

                    // Not reached when a read throws, so on a malformed file the reader and stream
                    // stay open until collected.
                    binReader.Close();
                    file.Close();
                }
                catch (Exception connectEx)
                {
                    // A missing file, or a file that ends in the middle of an entry, throws here
                    // and fails the chain.
                    bResult = false;
                    strErrorMessage = "มีปัญหาระหว่างการอ่านข้อมูลจากไฟล์ connection.dat !\n" + connectEx.Message;
                }
            }

            if (bResult == true)
            {
                // Reached after a clean parse; it fails when no entry named "(local)", including a
                // file that holds zero entries.
                if (bServerIP == false)
                {
                    bResult = false;
                    strErrorMessage = "ไม่สามารถใช้โปรแกรมนี้ได้ เนื่องจากเครื่องนี้ไม่ใช่เครื่อง Server !";
                }
            }

            if (bResult == true)
            {
                try
                {
                    StreamReader fileStreamReader;

                    fileStreamReader = null;
                    // Encoding.Default is the machine's ANSI code page, so the code must be
                    // written in that encoding.
                    fileStreamReader = new StreamReader(File.OpenRead("customercode.dat"), Encoding.Default);
                    fileStreamReader.BaseStream.Seek(0, SeekOrigin.Begin);

                    lbCustomerCode.Text = "";
                    // Only the first line is used, trimmed; an empty file leaves the code blank
                    // and fails the next check.
                    if (fileStreamReader.EndOfStream == false)
                    {
                        // ReadLine drops the line ending and Trim strips the surrounding spaces;
                        // for example, "  C001  " becomes "C001".
                        lbCustomerCode.Text = fileStreamReader.ReadLine().Trim();
                    }
                }
                catch (Exception codeEx)
                {
                    // A missing customercode.dat, which is looked up by a path relative to the
                    // working directory, ends the chain here.
                    bResult = false;
                    strErrorMessage = "มีปัญหาระหว่างการอ่านข้อมูลจากไฟล์ customercode.dat !\n" + codeEx.Message;
                }
            }

            if (bResult == true)
            {
                // This also catches a first line made only of whitespace, which Trim reduces to
                // empty.
                if (lbCustomerCode.Text == "")
                {
                    bResult = false;
                    strErrorMessage = "ไม่สามารถทำงานต่อได้เนื่องจากไม่มีรหัสลูกค้า !\n";
                }
            }

            if (bResult == true)
            {
                // Fills m_strDataSource and replaces strErrorMessage; the other connection fields
                // must already be set in myClass.
                bResult = myClass.ReadFenvoNixServerDataSourceFromFile(out myClass.m_strDataSource, out strErrorMessage);
            }

            if (bResult == true)
            {
                try
                {
                    // The data source comes from the previous step, while the database name, user
                    // and password are read from fields already held on myClass. The string is
                    // saved so that every update can open its own connection.
                    myClass.ConnectionString = "Data Source=" + myClass.m_strDataSource + ";database=" + myClass.m_strDatabaseName + ";uid=" + myClass.m_strUserName + ";pwd=" + myClass.m_strPassword;
                    sqlConn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                    sqlCmd = sqlConn.CreateCommand();
                    // The wait cursor covers the blocking Open and the lookup below; it is reset
                    // after the chain whether the steps succeed or fail.
                    this.Cursor = Cursors.WaitCursor;
                    sqlConn.Open();
                }
                catch (Exception openEx)
                {
                    bResult = false;
                    strErrorMessage = "Cannot open connection\nไม่สามารถเชื่อมต่อกับ Server FenvoNix Dynamic DNS ได้ !\n\n" + openEx.Message;
                }
            }

            if (bResult == true)
            {
                try
                {
                    // The code goes in as a parameter; the name is trimmed both by RTRIM in SQL
                    // and by TrimEnd below.
                    sqlCmd.CommandText = "SELECT ID,RTRIM(Name) AS 'CustomerName' FROM Customer WHERE CustomerCode = @CustomerCode";
                    sqlCmd.Parameters.AddWithValue("@CustomerCode", lbCustomerCode.Text);
                    sqlDataReader = sqlCmd.ExecuteReader();
                    // When several customers share the code, only the first row is used.
                    if (sqlDataReader.HasRows == true)
                    {
                        if (sqlDataReader.Read() == true)
                        {
                            // GetInt32 requires ID to be an int column; any other type throws,
                            // which the catch below turns into the error message.
                            m_lCustomerID = sqlDataReader.GetInt32(0);
                            // A NULL name makes GetString throw, which fails the chain with that
                            // exception's message.
                            lbCustomerName.Text = sqlDataReader.GetString(1).TrimEnd();
                        }
                    }
                    else
                    {
                        bResult = false;
                        strErrorMessage = "ไม่พบรหัสลูกค้า (" + lbCustomerCode.Text + ") ในระบบ !";
                    }
                    // The reader is closed before the connection is closed below.
                    sqlDataReader.Close();
                }
                catch (Exception selectEx)
                {
                    bResult = false;
                    strErrorMessage = selectEx.Message;
                }
            }

            // Closed here so each update opens its own connection from the saved connection
            // string.
            if (sqlConn != null)
            {
                // The connection is closed whether or not the lookup succeeded.
                sqlConn.Close();
            }

            this.Cursor = Cursors.Default;
            if (bResult == true)
            {
                // The first report runs straight away instead of waiting a full period.
                btUpdateServerIPClick();
            }
            else
            {
                // Set first so that the Close below passes FormClosing and really ends the program
                // instead of hiding the form.
                m_bCanCloseProgram = true;

                // Disposed before the message box so no tray icon remains once the process exits.
                EmergencyDDNSTray.Dispose();
                MessageBox.Show(strErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Close();                
            }
        }

        /// <summary>
        /// WParam 27 is the Escape key, which closes the form; since m_bCanCloseProgram is normally
        /// false, that only hides it.
        /// </summary>
        override protected bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only WParam is compared with 27; keyData is not checked here, and every other key
            // goes to the base handling.
            if (msg.WParam.ToInt32() == 27)
            {
                this.Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Kept as a thin wrapper so that Load and the timer can run the same update without event
        /// arguments.
        /// </summary>
        private void btUpdateServerIP_Click(object sender, EventArgs e)
        {
            btUpdateServerIPClick();
        }

        /// <summary>
        /// Checks the emergency flag, reads the client address the database server sees for this
        /// connection, and stores it on the customer row. Any failure stops the timer, shows the
        /// error and closes the form.
        /// </summary>
        private void btUpdateServerIPClick()
        {
            // Every call opens a new connection from the string saved in Load, so it needs Load to
            // have succeeded first.
            System.Data.SqlClient.SqlConnection	sqlConn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand		sqlCmd = sqlConn.CreateCommand();
            System.Data.SqlClient.SqlDataReader	sqlDataReader;
            Boolean								bResult = true;
            String								strErrorMessage = "";
            String								strWANIP = "";
            // Stays false unless the first MainStatus row holds the integer 1.
            Boolean								bIsEmergency = false;

            this.Cursor = Cursors.WaitCursor;

            if (bResult == true)
            {
                try
                {
                    sqlConn.Open();
                }
                catch (Exception openEx)
                {
                    bResult = false;
                    strErrorMessage = "Cannot open connection\nไม่สามารถเชื่อมต่อกับ Server FenvoNix Dynamic DNS ได้ !\n\n" + openEx.Message;
                }
            }

            if (bResult == true)
            {
                try
                {
                    // Only the first row's value is read; NULL or anything other than 1 counts as
                    // emergency off.
                    sqlCmd.CommandText = "SELECT EmergencyDDNS FROM MainStatus ";
                    sqlDataReader = sqlCmd.ExecuteReader();
                    if (sqlDataReader.Read() == true)
                    {
                        if (sqlDataReader.IsDBNull(0) == false)
                        {
                            // GetInt32 requires an int column; any other type throws and is
                            // reported through the catch.
                            if (sqlDataReader.GetInt32(0) == 1)
                            {
                                bIsEmergency = true;
                            }
                        }
                    }
                    sqlDataReader.Close();
                }
                catch (Exception selectEx)
                {
                    bResult = false;
                    strErrorMessage = selectEx.Message;
                }
            }

            if (bResult == true)
            {
                if (bIsEmergency == false)
                {
                    bResult = false;
                    strErrorMessage = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้\nเนื่องจากยังไม่ใช่กรณีฉุกเฉิน !!\n\nทาง FenvoNix จะเปิดระบบ FenvoNix Emergency Dynamic DNS ฉุกเฉินให้กับลูกค้าใช้งาน ในกรณีที่ Server Dynamic DNS ฟรีที่ทาง FenvoNix สมัครให้ลูกค้าใช้งาน มีปัญหาเท่านั้น\nซึ่งในสถานการ์ณปกติ จะไม่สามารถใช้ FenvoNix Emergency Dynamic DNS ได้";
                }
            }

            if (bResult == true)
            {
                try
                {
                    // The WAN IP is the public address the SQL server sees for this session, so no
                    // outside lookup service is needed.
                    sqlCmd.CommandText = "SELECT client_net_address FROM sys.sysprocesses AS S INNER JOIN sys.dm_exec_connections AS decc ON S.spid = decc.session_id WHERE spid = @@SPID";

                    sqlDataReader = sqlCmd.ExecuteReader();
                    // Cleared first so that a missing row or a NULL address leaves it empty and
                    // fails the check below.
                    strWANIP = "";
                    if (sqlDataReader.HasRows == true)
                    {
                        if (sqlDataReader.Read() == true)
                        {
                            if (sqlDataReader.IsDBNull(0) == false)
                            {
                                // The server reports the address its connection arrives from;
                                // behind NAT that is the router's public address.
                                strWANIP = sqlDataReader.GetString(0).TrimEnd();
                            }
                        }
                    }
                    sqlDataReader.Close();
                }
                catch (Exception selectEx)
                {
                    bResult = false;
                    strErrorMessage = "Error while get WAN IP !\n\n" + selectEx.Message;
                }
            }

            if (bResult == true)
            {
                // An empty result stops the update so that a blank address is never written to the
                // customer row.
                if (strWANIP == "")
                {
                    bResult = false;
                    strErrorMessage = "Cannot get WAN IP !";
                }
            }

            if (bResult == true)
            {
                try
                {
                    // Reuses sqlCmd, which has no parameters yet on this connection; @ServerWANIP
                    // is added once per call.
                    sqlCmd.CommandText = "UPDATE Customer SET ServerWANIP = @ServerWANIP,DDNSLastUpdate = GetDate() WHERE ID = " + m_lCustomerID;
                    // sqlCmd is new on every call, so the parameter is added once and does not
                    // pile up across updates.
                    sqlCmd.Parameters.AddWithValue("@ServerWANIP", strWANIP);
                    // The number of rows affected is not checked, so an ID that matches no row
                    // still counts as success.
                    sqlCmd.ExecuteNonQuery();

                    // The label changes only after the UPDATE has run without throwing.
                    lbServerWANIP.Text = strWANIP;
                }
                catch (Exception updateEx)
                {
                    bResult = false;
                    strErrorMessage = updateEx.Message;
                }
            }

            // sqlConn is never null here; the connection is closed whether or not the steps
            // succeeded.
            if (sqlConn != null)
            {
                sqlConn.Close();
            }

            this.Cursor = Cursors.Default;
            if (bResult == true)
            {
                // This is the local clock; the stored DDNSLastUpdate comes from the server's
                // GetDate instead.
                DateTime pDateTime = System.DateTime.Now;

                // The countdown restarts only after a successful update.
                m_lSecondCount = m_lCountTimeInSecond;
                // The count is reset before the timer is enabled, so the first tick shows 3599.
                this.tmTimeChange.Enabled = true;
                // The short date and time formats follow the current culture settings.
                this.lbLastUpdateTime.Text = pDateTime.ToShortDateString() + " (" + pDateTime.ToShortTimeString() + ")";
            }
            else
            {
                // Stopped before the modal box so that ticks during it cannot lower the count
                // below 0. With the timer off and the button hidden, nothing here calls the update
                // again while the program runs.
                this.tmTimeChange.Enabled = false;
                MessageBox.Show(strErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Outside a user exit m_bCanCloseProgram is still false, so a failed hourly update
                // hides the form instead of ending the program.
                this.Close();
            }
        }

        /// <summary>
        /// Only runs while the timer is enabled, which happens after a successful update.
        /// </summary>
        private void tmTimeChange_Tick(object sender, EventArgs e)
        {
            Int64 lMinute = 0;
            Int64 lSecond = 0;

            // Ticks once per second; reaching 0 triggers the next update, which resets the count
            // to 3600.
            m_lSecondCount -= 1;
            
            // Example: 3599 becomes "59 Minute 59 Second".
            lMinute = m_lSecondCount / 60;
            // "#00" pads to two digits; for example, 61 seconds left shows "01 Minute 01 Second".
            lSecond = m_lSecondCount % 60;
            this.lbNextUpdate.Text = lMinute.ToString("#00") + " Minute " + lSecond.ToString("#00") + " Second";

            // The label shows 00:00 briefly while the update runs on the UI thread.
            if (m_lSecondCount == 0)
            {
                // A successful update resets the count, and a failed one stops the timer, so the
                // count never goes below zero.
                btUpdateServerIPClick();
            }
        }

        /// <summary>
        /// Brings the hidden form back and undoes minimizing; the tray double-click does the same.
        /// </summary>
        private void ShowDialogToolStrip_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void ExitToolStrip_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, or FormClosing would cancel the close and only
            // hide the form.
            m_bCanCloseProgram = true;
            // Disposing the icon removes it from the tray at once instead of leaving it until the
            // process ends.
            EmergencyDDNSTray.Dispose();
            this.Close();
        }

        /// <summary>
        /// Closing by the title bar or Escape is turned into hiding, keeping updates running in the
        /// tray.
        /// </summary>
        private void EmergencyDDNS_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bCanCloseProgram == false)
            {
                // Cancelling the close keeps the form and its timer alive, so the updates keep
                // running.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void EmergencyDDNSTray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }
    }
}

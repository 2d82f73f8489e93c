/*
 * Runs a Windows Forms update dialog that validates a customer code against a SQL Server database,
 * compares the installed version with the server's latest version, and replaces local program
 * files with downloaded copies. Load checks the caller-supplied password and restores the saved
 * customer code, and Shown then calls CheckCustomer, which builds the shared connection string on
 * myClass, checks the expiry date and calls CheckLatestVersion to reveal the Update button.
 * UpdateNowClick queries the customer again, checks the hardware registration, stops running
 * processes, reads the server file list and starts a chain of downloads. DownloadNextFile and
 * Client_DownloadFileCompleted pass control back and forth through m_strFileNameArray and
 * m_iCountFileArray. After the last file, the completion handler records the update in a
 * transaction, swaps in the .tmp files, writes the registry flags and restarts the helper
 * processes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Management;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Diagnostics;

namespace ZenviTraUpdate
{
    /// <summary>
    /// The form stays open only while a step succeeds; most failure paths show a message box and
    /// close it.
    /// </summary>
    public class ZenviTraUpdate : System.Windows.Forms.Form
    {
        #region Variables Declaration

        /// <summary>
        /// Created only in ZenviTraUpdate_Load after the password matches, and used by every
        /// network and database step after that. UpdateNowClick sets it to null when the update
        /// period has expired, and that path then closes the form.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Public so the launching code can set it before the form loads. It is compared to the
        /// server version only by string inequality, so any difference, including an older server
        /// version, offers an update.
        /// </summary>
        public string m_strCurrentVersion = "";

        public System.Windows.Forms.Label lbLatestVersion;

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbCurrentVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btUpdateNow;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Button btCancel;
        public System.Windows.Forms.ProgressBar pbPercent1;
        public System.Windows.Forms.ProgressBar pbPercent2;
        private System.Windows.Forms.Button btCustomerCode;
        public System.Windows.Forms.Label lbCustomerCode;
        private System.Windows.Forms.Label lbCustomerDetail;
        public System.Windows.Forms.Label lbUpdateExpire;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds the trimmed contents of latestversion.txt once CheckLatestVersion reads it
        /// successfully.
        /// </summary>
        private string m_strLatestVersiont = "";

        /// <summary>
        /// Holds the lines of files.txt split on '\n'. Entries may keep a trailing '\r' or be
        /// blank, so every use trims them first.
        /// </summary>
        private string[] m_strFileNameArray = null;
        /// <summary>
        /// Index of the file list entry being handled. DownloadNextFile advances it for skipped
        /// entries and Client_DownloadFileCompleted advances it for downloaded ones, so together
        /// they walk the array exactly once.
        /// </summary>
        private int m_iCountFileArray = 0;
        /// <summary>
        /// Set only when the process was found and killed in UpdateNowClick, so that after a
        /// successful update only the helpers that were running are started again.
        /// </summary>
        private bool m_bHaveDataTransmissionRun = false;
        private bool m_bHaveFenvoNixAutoBackupRun = false;
        private bool m_bHavePrintOrderFoodRun = false;
        /// <summary>
        /// Counts customer codes that were not found during this session. CheckCustomer closes the
        /// form after the third miss.
        /// </summary>
        private int m_iCountCustomerInput = 0;

        ///// FenvoNix Update ต้องการส่งผลว่าสามารถ run FenvoNix.exe ต่อหรือเปล่า -- แม้ว่าจะไม่สมบูรณ์ ก็ต้อง run ต่อเพื่อให้ user สามารถทำงานต่อได้ ถ้าไม่สามารถที่จะทำงานต่อได้ ระบบ ZenviTra ก็จะสั่งยกเลิกการทำงานของ FenvoNix.exe ไปเอง
        private bool m_bCanUseProgram = true;
        ////////////////

        ///// ค่าที่ได้จาก server ผ่านการ input รหัส เพื่อนำไปบันทึกลงตาราง UpdateData
        private string m_strThisWANIP = "";
        /// <summary>
        /// Filled by UpdateNowClick and read later by Client_DownloadFileCompleted, which runs
        /// after the downloads finish, when the query's locals are long gone.
        /// </summary>
        private long m_lCustomerID = 0;
        /// <summary>
        /// UpdateNowClick resets this to ten years in the past before each query, so a failed
        /// lookup never leaves a date that would pass the expiry check.
        /// </summary>
        private DateTime m_dtUpdateExpire = DateTime.Now;
        /// <summary>
        /// Incremented once in UpdateNowClick, then written back to Customer.TotalUpdate only after
        /// every file has downloaded.
        /// </summary>
        private long m_lTotalUpdate = 0;
        /// <summary>
        /// Comes from the server's GetDate(), so the expiry check does not depend on the local
        /// clock.
        /// </summary>
        private DateTime m_dtServerDateTime = DateTime.Now;
        /////////////////

        /// <summary>
        /// รหัสผ่านนี้ห้าม set ค่า String.Empty ผ่าน Designer
        /// </summary>
        public string m_strPasswordForUseSolnoLio = "";

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, not from a finalizer.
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
        /// Update Now and both progress bars start hidden, and the Update button starts disabled.
        /// Only CheckLatestVersion reveals the button, so an update can start only after a customer
        /// check has passed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenviTraUpdate));
            this.lbLatestVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCurrentVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btUpdateNow = new System.Windows.Forms.Button();
            this.lbMessage = new System.Windows.Forms.Label();
            this.pbPercent1 = new System.Windows.Forms.ProgressBar();
            this.pbPercent2 = new System.Windows.Forms.ProgressBar();
            this.btCustomerCode = new System.Windows.Forms.Button();
            this.lbCustomerCode = new System.Windows.Forms.Label();
            this.lbCustomerDetail = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbUpdateExpire = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbLatestVersion
            // 
            this.lbLatestVersion.BackColor = System.Drawing.Color.GhostWhite;
            this.lbLatestVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLatestVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLatestVersion.ForeColor = System.Drawing.Color.Blue;
            this.lbLatestVersion.Location = new System.Drawing.Point(251, 210);
            this.lbLatestVersion.Name = "lbLatestVersion";
            this.lbLatestVersion.Size = new System.Drawing.Size(246, 25);
            this.lbLatestVersion.TabIndex = 5;
            this.lbLatestVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(22, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Latest Version (เวอร์ชั่น ล่าสุด)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCurrentVersion
            // 
            this.lbCurrentVersion.BackColor = System.Drawing.Color.GhostWhite;
            this.lbCurrentVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCurrentVersion.ForeColor = System.Drawing.Color.Gray;
            this.lbCurrentVersion.Location = new System.Drawing.Point(251, 236);
            this.lbCurrentVersion.Name = "lbCurrentVersion";
            this.lbCurrentVersion.Size = new System.Drawing.Size(246, 25);
            this.lbCurrentVersion.TabIndex = 7;
            this.lbCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(22, 238);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Current Version (เวอร์ชั่น ที่ใช้อยู่)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btUpdateNow
            // 
            this.btUpdateNow.BackColor = System.Drawing.Color.Lime;
            this.btUpdateNow.Enabled = false;
            this.btUpdateNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUpdateNow.Location = new System.Drawing.Point(144, 145);
            this.btUpdateNow.Name = "btUpdateNow";
            this.btUpdateNow.Size = new System.Drawing.Size(233, 52);
            this.btUpdateNow.TabIndex = 12;
            this.btUpdateNow.Text = "&Update Now";
            this.btUpdateNow.UseVisualStyleBackColor = false;
            this.btUpdateNow.Visible = false;
            this.btUpdateNow.Click += new System.EventHandler(this.btUpdateNow_Click);
            // 
            // lbMessage
            // 
            this.lbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMessage.ForeColor = System.Drawing.Color.Black;
            this.lbMessage.Location = new System.Drawing.Point(12, 6);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(507, 23);
            this.lbMessage.TabIndex = 0;
            this.lbMessage.Text = "การ Update จำเป็นต้องเชื่อมต่อระบบ Internet เท่านั้น";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbPercent1
            // 
            this.pbPercent1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent1.Location = new System.Drawing.Point(12, 145);
            this.pbPercent1.Name = "pbPercent1";
            this.pbPercent1.Size = new System.Drawing.Size(507, 23);
            this.pbPercent1.TabIndex = 10;
            this.pbPercent1.Visible = false;
            // 
            // pbPercent2
            // 
            this.pbPercent2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent2.Location = new System.Drawing.Point(12, 174);
            this.pbPercent2.Name = "pbPercent2";
            this.pbPercent2.Size = new System.Drawing.Size(507, 23);
            this.pbPercent2.TabIndex = 11;
            this.pbPercent2.Visible = false;
            // 
            // btCustomerCode
            // 
            this.btCustomerCode.BackColor = System.Drawing.Color.Yellow;
            this.btCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCustomerCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btCustomerCode.Location = new System.Drawing.Point(51, 36);
            this.btCustomerCode.Name = "btCustomerCode";
            this.btCustomerCode.Size = new System.Drawing.Size(194, 32);
            this.btCustomerCode.TabIndex = 1;
            this.btCustomerCode.Text = "Customer Code (รหัสลูกค้า)";
            this.btCustomerCode.UseVisualStyleBackColor = false;
            this.btCustomerCode.Click += new System.EventHandler(this.btCustomerCode_Click);
            // 
            // lbCustomerCode
            // 
            this.lbCustomerCode.BackColor = System.Drawing.Color.GhostWhite;
            this.lbCustomerCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerCode.ForeColor = System.Drawing.Color.Black;
            this.lbCustomerCode.Location = new System.Drawing.Point(251, 36);
            this.lbCustomerCode.Name = "lbCustomerCode";
            this.lbCustomerCode.Size = new System.Drawing.Size(246, 32);
            this.lbCustomerCode.TabIndex = 2;
            this.lbCustomerCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCustomerDetail
            // 
            this.lbCustomerDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCustomerDetail.BackColor = System.Drawing.Color.Black;
            this.lbCustomerDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerDetail.ForeColor = System.Drawing.Color.Yellow;
            this.lbCustomerDetail.Location = new System.Drawing.Point(12, 77);
            this.lbCustomerDetail.Name = "lbCustomerDetail";
            this.lbCustomerDetail.Size = new System.Drawing.Size(507, 56);
            this.lbCustomerDetail.TabIndex = 3;
            this.lbCustomerDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTraUpdate.Properties.Resources.Cancel_small;
            this.btCancel.Location = new System.Drawing.Point(422, 306);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(97, 32);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbUpdateExpire
            // 
            this.lbUpdateExpire.BackColor = System.Drawing.Color.GhostWhite;
            this.lbUpdateExpire.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbUpdateExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUpdateExpire.ForeColor = System.Drawing.Color.Red;
            this.lbUpdateExpire.Location = new System.Drawing.Point(251, 262);
            this.lbUpdateExpire.Name = "lbUpdateExpire";
            this.lbUpdateExpire.Size = new System.Drawing.Size(246, 25);
            this.lbUpdateExpire.TabIndex = 9;
            this.lbUpdateExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(22, 264);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(223, 23);
            this.label4.TabIndex = 8;
            this.label4.Text = "Update Expire (วันหมดอายุ Update)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Pink;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 306);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(407, 32);
            this.label2.TabIndex = 14;
            this.label2.Text = "กรุณาสำรองฐานข้อมูลก่อนทำการ Update ทุกครั้ง";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ZenviTraUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.BackgroundImage = global::ZenviTraUpdate.Properties.Resources.background;
            this.ClientSize = new System.Drawing.Size(531, 350);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbUpdateExpire);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbCustomerDetail);
            this.Controls.Add(this.lbCustomerCode);
            this.Controls.Add(this.btCustomerCode);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btUpdateNow);
            this.Controls.Add(this.lbCurrentVersion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbLatestVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbPercent1);
            this.Controls.Add(this.pbPercent2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(547, 388);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(547, 388);
            this.Name = "ZenviTraUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenvoNix Update";
            this.Load += new System.EventHandler(this.ZenviTraUpdate_Load);
            this.Shown += new System.EventHandler(this.ZenviTraUpdate_Shown);
            this.ResumeLayout(false);

        }
        #endregion

        public ZenviTraUpdate()
        {
            // Builds the controls only; myClass stays null until the Load handler runs.
            InitializeComponent();
        }

        /// <summary>
        /// เช็คว่า password ที่ใช้เรียก SolnoLio ถูกต้องหรือเปล่า
        /// </summary>
        private void ZenviTraUpdate_Load(object sender, System.EventArgs e)
        {
            // The check is an exact, case-sensitive comparison against the public password field.
            // Any other value closes the form before any file, network or database access.
            bool bCheckPassword = true;

            if (m_strPasswordForUseSolnoLio != "PASSWORD_PLACEHOLDER")
            {
                bCheckPassword = false;
            }

            if (bCheckPassword)
            {
                // Every later method dereferences myClass, so it must be created here before Shown
                // triggers CheckCustomer.
                myClass = new MyClass();

                lbCurrentVersion.Text = m_strCurrentVersion;
                // Fills lbCustomerCode so that Shown can check the customer without asking for the
                // code.
                LoadCustomerCodeFromFile();
            }
            else
            {
                this.Close();
            }
        }

        private void LoadCustomerCodeFromFile()
        {
            // Reads customercode.dat from the current working directory with the system default
            // encoding.
            StreamReader sr = null;
            String sLine = "";
            bool bStreamReaded = false;

            try
            {
                sr = new StreamReader(File.OpenRead("customercode.dat"), System.Text.Encoding.Default);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                // Only the last line survives the loop. For example, a file containing "A", "B"
                // and a final newline leaves sLine as "B". If the last line is blank after
                // trimming, the label keeps its designer value.
                while (!sr.EndOfStream)
                {
                    sLine = sr.ReadLine().Trim();
                }
                // If the file is missing, opening it throws, the empty catch swallows the error,
                // and the label stays empty, so Shown asks the user for a code.
                bStreamReaded = true;
                if (sLine != "")
                {
                    lbCustomerCode.Text = sLine;
                }
            }
            catch
            {
            }
            
            // The reader is closed only when reading finished normally.
            if (bStreamReaded)
            {
                sr.Close();
            }
        }

        private void SaveCustomerCodeToFile()
        {
            StreamWriter sw = null;
            bool bStreamWrited = false;

            try
            {
                // File.Create truncates any existing file, and the code is written with no line
                // break, so a later LoadCustomerCodeFromFile reads it back as a single line.
                sw = new StreamWriter(File.Create("customercode.dat"), System.Text.Encoding.Default);
                sw.Write(lbCustomerCode.Text);
                bStreamWrited = true;
            }
            catch
            {
            }

            if (bStreamWrited)
            {
                sw.Close();
            }
        }

        /// <summary>
        /// what to do when program is shown
        /// </summary>
        private void ZenviTraUpdate_Shown(object sender, System.EventArgs e)
        {
            // A non-empty code goes straight to the server check. Otherwise the user must press
            // the customer code button, which leads to the same CheckCustomer path.
            if (lbCustomerCode.Text != "")
            {
                CheckCustomer();
            }
            else
            {
                // ถ้าไม่มีข้อมูล account ให้บังคับให้ใส่ก่อน
                lbCustomerDetail.Text = "Please Input Customer Code !\nกรุณาป้อน รหัสลูกค้า !";
            }
        }

        /// <summary>
        /// หา Latest version จาก server !
        /// </summary>
        private void CheckLatestVersion()
        {
            // Runs only from CheckCustomer after the expiry date has been accepted. It either
            // reveals the Update button or shows a message and closes the form.
            bool bReturn = true;
            string strErrorLocalMessage = "";
            WebClient client = new WebClient();

            string strLatestVersion = "";

            this.Cursor = Cursors.WaitCursor;
            // step 1 อ่าน information จาก internet
            try
            {
                // Builds the URL by appending latestversion.txt directly to
                // myClass.m_strAddressForSolnoLio, and trims the downloaded text so that trailing
                // newlines do not cause a false version difference.
                strLatestVersion = client.DownloadString(myClass.m_strAddressForSolnoLio + "latestversion.txt").Trim();
            }
            catch
            {
                bReturn = false;
                strErrorLocalMessage = "ไม่สามารถเชื่อมต่อกับ server สำหรับ update ได้!\nอาจเป็นที่ระบบ internet ของคุณ\nหรือเป็นที่่ server ไม่พร้อมสำหรับ update ตอนนี้\nโปรดตรวจสอบระบบ internet แล้วทำการ update อีกครั้ง !";
            }

            if (client != null)
            {
                client.Dispose();
            }

            // step 2
            if (bReturn)
            {
                m_strLatestVersiont = strLatestVersion;
                lbLatestVersion.Text = m_strLatestVersiont;

                // Any inequality counts as a newer version. For example, "1.5" against "1.50"
                // differs and offers an update.
                if (m_strCurrentVersion != m_strLatestVersiont)
                {
                    btUpdateNow.Enabled = true;
                    btUpdateNow.Visible = true;
                    // The customer code is saved only at this point, so the file keeps just a code
                    // that the server accepted and that has an update waiting.
                    SaveCustomerCodeToFile();
                }
                else
                {
                    // Having the same version is handled like an error: the message is shown and
                    // the form closes.
                    bReturn = false;
                    strErrorLocalMessage = "Version ที่ใช้เป็น Version ที่ใหม่ล่าสุดอยู่แล้ว\nไม่จำเป็นต้อง Update!";
                }
            }

            this.Cursor = Cursors.Default;
            if (!bReturn)
            {
                MessageBox.Show(strErrorLocalMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Close();
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btUpdateNow_Click(object sender, System.EventArgs e)
        {
            UpdateNowClick();
        }

        /// <summary>
        /// Repeats the customer lookup with the fields that the update record needs, and checks the
        /// hardware registration and expiry against server time. It then stops the running
        /// programs, fetches and validates the file list, and starts the download chain. Each stage
        /// runs only while bReturn is true, and the first failure stores the message shown at the
        /// end.
        /// </summary>
        private void UpdateNowClick()
        {
            SqlConnection cnSS = new SqlConnection(myClass.ConnectionStringFenvoNixServer);
            SqlCommand cmSS = cnSS.CreateCommand();
            SqlDataReader dr;
            int iOrdinal = 0;
            bool bReturn = true;
            string strErrorLocalMessage = "";
            WebClient client = new WebClient();
            System.Diagnostics.Process[] pProcessArray;
            // ค่าที่ได้จาก server ผ่านการ input รหัส เพื่อนำไปบันทึกลงตาราง UpdateData
            long lAutoCheckGenuine = 0;
            long lCanReactivate = 0;
            string strHDDModel = "";
            string strHDDInterface = "";
            string strHDDSerial = "";
            string strProcessorID = "";
            string strProcessorName = "";
            m_strThisWANIP = "";
            m_lCustomerID = 0;
            // Starts ten years in the past, so if the row is not read, the expiry date cannot
            // accidentally pass the check further down.
            m_dtUpdateExpire = DateTime.Now.AddYears(-10);
            m_lTotalUpdate = 0;
            m_dtServerDateTime = DateTime.Now;


            this.Cursor = Cursors.WaitCursor;
            // Blocks changing the customer code while an update is being prepared or downloaded,
            // because the completion handler reuses these customer fields.
            btCustomerCode.Enabled = false;

            ////////////////////////////////////////02: current Wan IP
            if (bReturn)
            {
                try
                {
                    // The trimmed response text is stored as the WAN IP and later written into
                    // UpdateData.IPAddress.
                    m_strThisWANIP = client.DownloadString(myClass.m_strAddressForCheckCurrentIP).Trim();
                }
                catch
                {
                    bReturn = false;
                    strErrorLocalMessage = "Cannot read current WAN IP Address !";
                }
            }

            if (client != null)
            {
                client.Dispose();
            }
            ////////////////////////////////////////02: READ serial from server FenvoNix
            if (bReturn)
            {
                if (bReturn)
                {
                    try
                    {
                        cnSS.Open();
                    }
                    catch
                    {
                        bReturn = false;
                        strErrorLocalMessage = "ไม่สามารถเชื่อมต่อไปยังเครื่อง Sever FenvoNix ได้ !\nอาจเป็นเพราะ ไม่อยู่ในเวลาทำการ หรือไม่ก็ Server กำลัง Restart\nกรุณาลองใหม่ภายหลัง !";
                    }
                }

                if (bReturn)
                {
                    try
                    {
                        // Only rows whose Status is NULL match. ID, TotalUpdate and the two flag
                        // columns are read with GetInt32 and widened to long.
                        cmSS.CommandText = "SELECT Customer.ID,Customer.UpdateExpire,Customer.TotalUpdate,Customer.AutoCheckGenuine,Customer.CanReactivate,GetDate() AS 'ServerDateTime' FROM Customer  WHERE Customer.CustomerCode = @CustomerCode AND Customer.Status IS NULL";
                        cmSS.Parameters.Clear();
                        cmSS.Parameters.AddWithValue("@CustomerCode", lbCustomerCode.Text);

                        dr = cmSS.ExecuteReader();
                        if (dr.Read())
                        {
                            iOrdinal = dr.GetOrdinal("ID");
                            m_lCustomerID = dr.GetInt32(iOrdinal);

                            iOrdinal = dr.GetOrdinal("UpdateExpire");
                            m_dtUpdateExpire = dr.GetDateTime(iOrdinal);

                            iOrdinal = dr.GetOrdinal("TotalUpdate");
                            m_lTotalUpdate = dr.GetInt32(iOrdinal);

                            iOrdinal = dr.GetOrdinal("AutoCheckGenuine");
                            lAutoCheckGenuine = dr.GetInt32(iOrdinal);

                            iOrdinal = dr.GetOrdinal("CanReactivate");
                            lCanReactivate = dr.GetInt32(iOrdinal);

                            iOrdinal = dr.GetOrdinal("ServerDateTime");
                            m_dtServerDateTime = dr.GetDateTime(iOrdinal);
                        }
                        else
                        {
                            bReturn = false;
                            strErrorLocalMessage = "ไม่พบรหัสลูกค้าที่ป้อน โปรแกรมไม่สามารถทำรายการต่อได้ !";
                        }
                        dr.Close();

                        // A value of exactly 1 turns a flag on, and any other value, including 0
                        // from a failed lookup, turns it off. The registry copies are written only
                        // after a successful update.
                        if (lAutoCheckGenuine == 1)
                        {
                            myClass.m_bAutoCheckGenuine = true;
                        }
                        else
                        {
                            myClass.m_bAutoCheckGenuine = false;
                        }

                        if (lCanReactivate == 1)
                        {
                            myClass.m_bCanReactivateProgram = true;
                        }
                        else
                        {
                            myClass.m_bCanReactivateProgram = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        bReturn = false;
                        strErrorLocalMessage = ex.Message;
                    }
                }

                if (bReturn)
                {
                    // GetHDDData returns 0 on failure and supplies the drive and processor strings
                    // used both for this check and for the UpdateData row.
                    if (myClass.GetHDDData(out strHDDModel, out strHDDInterface, out strHDDSerial, out strProcessorID, out strProcessorName) == 0)
                    {
                        bReturn = false;
                        strErrorLocalMessage = "Cannot get computer data!";
                    }
                }

                /// ตรรกะที่เป็นธุรกิจ จะมาอยู่หลังวงเล็บนี้
                if (bReturn)
                {
                    // The hardware registration check runs only for customer ID 7 or for IDs above
                    // 100. For example, ID 50 skips it and keeps m_bCanUseProgram true, while ID
                    // 101 is checked.
                    if (m_lCustomerID == 7 || m_lCustomerID > 100)
                    {
                        try
                        {
                            // Each LIKE wraps the local value in '%', so a stored column matches
                            // when it contains the local string. An empty local value therefore
                            // matches any stored value for that column.
                            cmSS.CommandText = "SELECT RTRIM(ActivateData.HDDSerial) AS 'HDDSerial' FROM ActivateData WHERE ActivateData.CustomerID = @CustomerID AND ActivateData.HDDModel LIKE '%' + @HDDModel + '%' AND ActivateData.HDDInterface LIKE '%' + @HDDInterface + '%' AND ActivateData.ProcessorID LIKE '%' + @ProcessorID + '%' AND ActivateData.ProcessorName LIKE '%' + @ProcessorName + '%' AND ActivateData.Status IS NULL";
                            cmSS.Parameters.Clear();
                            cmSS.Parameters.AddWithValue("@CustomerID", m_lCustomerID);
                            cmSS.Parameters.AddWithValue("@HDDModel", strHDDModel ?? "");
                            cmSS.Parameters.AddWithValue("@HDDInterface", strHDDInterface ?? "");
                            cmSS.Parameters.AddWithValue("@ProcessorID", strProcessorID ?? "");
                            cmSS.Parameters.AddWithValue("@ProcessorName", strProcessorName ?? "");
                            dr = cmSS.ExecuteReader();
                            // Reset before the scan so that finding no rows leaves it false. The
                            // loop stops at the first matching row.
                            m_bCanUseProgram = false;
                            while (dr.Read() && !m_bCanUseProgram)
                            {
                                // For a SCSI interface, the mere presence of a matching row is
                                // accepted and serial numbers are not compared.
                                if (strHDDInterface.Trim().ToUpper() == "SCSI")
                                {
                                    m_bCanUseProgram = true;
                                }
                                else
                                {
                                    // เอาทุก ๆ tuple found ในฐานข้อมูลไปเปรียบเทียบ
                                    string strRegHDDSerial = dr.GetString(0).TrimEnd();

                                    // The local drive serial is checked against each registered
                                    // serial in turn until CompareHDDSN reports a match.
                                    if (myClass.CompareHDDSN(strHDDSerial, strRegHDDSerial))
                                    {
                                        m_bCanUseProgram = true;
                                    }
                                }
                            }
                            dr.Close();
                        }
                        catch
                        {
                            // No message is set here, so the failure path at the end closes the
                            // form without showing a message box.
                            bReturn = false;
                        }
                    }
                }
                
                // เช็คว่า update expire ใหม่กว่าเวลาปัจจุบันของ server หรือเปล่า
                if (bReturn)
                {
                    // The comparison includes equality: an expiry date equal to the server time
                    // still allows the update.
                    if (m_dtServerDateTime <= m_dtUpdateExpire)
                    {
                        // เพิ่ม 1 !!!
                        m_lTotalUpdate ++;
                    }
                    else
                    {
                        // ถ้าเกิน updateexpire ให้เปลี่ยนค่า connection ให้ใช้งานไม่ได้
                        myClass.ConnectionStringFenvoNixServer = "wiiw";
                        myClass = null;
                        bReturn = false;

                        strErrorLocalMessage = "ไม่สามารถ Update ได้!\nเนื่องจากเกินกำหนดวันที่สามารถ update ได้";
                    }
                }
                cnSS.Close();
            }

            if (bReturn)
            {
                ////////////////////////////////////////03: close FenvoNix.exe
                pProcessArray = System.Diagnostics.Process.GetProcessesByName("FenvoNix");
                if (pProcessArray.Length >= 1)
                {
                    for (int i = 0; i < pProcessArray.Length; i++)
                    {
                        pProcessArray[i].Kill();
                    }
                }

                ////////////////////////////////////////03: close DatabaseSynchronize.exe
                pProcessArray = System.Diagnostics.Process.GetProcessesByName("DatabaseSynchronize");
                if (pProcessArray.Length >= 1)
                {
                    for (int i = 0; i < pProcessArray.Length; i++)
                    {
                        pProcessArray[i].Kill();
                    }
                }

                ////////////////////////////////////////03: close EmergencyDDNSForServer.exe
                pProcessArray = System.Diagnostics.Process.GetProcessesByName("EmergencyDDNSForServer");
                if (pProcessArray.Length >= 1)
                {
                    for (int i = 0; i < pProcessArray.Length; i++)
                    {
                        pProcessArray[i].Kill();
                    }
                }

                ////////////////////////////////////////03: close DataTransmission.exe
                pProcessArray = System.Diagnostics.Process.GetProcessesByName("DataTransmission");
                if (pProcessArray.Length >= 1)
                {
                    // Only these last three process names record a flag, and the success path in
                    // Client_DownloadFileCompleted uses it to start them again.
                    m_bHaveDataTransmissionRun = true;
                    for (int i = 0; i < pProcessArray.Length; i++)
                    {
                        pProcessArray[i].Kill();
                    }
                }

                ////////////////////////////////////////03: close FenvoNixAutoBackup.exe
                pProcessArray = System.Diagnostics.Process.GetProcessesByName("FenvoNixAutoBackup");
                if (pProcessArray.Length >= 1)
                {
                    m_bHaveFenvoNixAutoBackupRun = true;
                    for (int i = 0; i < pProcessArray.Length; i++)
                    {
                        pProcessArray[i].Kill();
                    }
                }

                ////////////////////////////////////////03: close PrintOrderFood.exe
                pProcessArray = System.Diagnostics.Process.GetProcessesByName("PrintOrderFood");
                if (pProcessArray.Length >= 1)
                {
                    m_bHavePrintOrderFoodRun = true;
                    for (int i = 0; i < pProcessArray.Length; i++)
                    {
                        pProcessArray[i].Kill();
                    }
                }
            }

            ///////////////////////////////////////// step 4 อ่านชื่อไฟล์ทั้งหมดที่อยุ่บน server
            if (bReturn)
            {
                try
                {
                    string strFileNameBuffer = client.DownloadString(myClass.m_strAddressForSolnoLio + "/files.txt").Trim();
                    // Splitting on '\n' alone leaves a '\r' at the end of lines that ended with
                    // CRLF. Each use trims it off.
                    m_strFileNameArray = strFileNameBuffer.Split('\n');
                    for (int i = 0; i < m_strFileNameArray.Length; i++)
                    {
                        string strName = m_strFileNameArray[i].Trim();
                        // Every non-blank name must resolve inside the current working directory.
                        // For example, "..\x.exe" resolves outside it and aborts the whole update
                        // before anything is downloaded.
                        if (strName != "" && !IsPathInsideCurrentFolder(strName))
                        {
                            bReturn = false;
                            strErrorLocalMessage = "Cannot read server file name !";
                            break;
                        }
                    }
                }
                catch
                {
                    bReturn = false;
                    strErrorLocalMessage = "Cannot read server file name !";
                }
            }

            if (client != null)
            {
                client.Dispose();
            }
            ///////////////////////////////////////// step 5 download files ทั้งหมดทีละไฟล์ แล้วก็ยัง simulate มาใช้ให้เห็นได้ด้วย
            if (bReturn)
            {
                lbMessage.Text = "Download In Process";
                btUpdateNow.Visible = false;
                btCancel.Enabled = false;
                pbPercent1.Visible = true;
                pbPercent2.Visible = true;
                pbPercent2.Minimum = 0;
                // The maximum counts every entry, blank ones included, because DownloadNextFile
                // also advances past blank lines.
                pbPercent2.Maximum = m_strFileNameArray.Length;
                m_iCountFileArray = 0;
                pbPercent2.Value = m_iCountFileArray;                
                // Returns as soon as the first download has started or been skipped. The rest of
                // the update runs from the download completion events.
                DownloadNextFile();
            }
            else
            {
                // An empty message, as left by the hardware query's catch, closes the form without
                // a message box.
                if (strErrorLocalMessage != "")
                {
                    MessageBox.Show(strErrorLocalMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.Close();
            }
        }

        /// <summary>
        /// Returns true only when the full path of strFileName lies under the current directory.
        /// Invalid path characters throw here and are treated as outside.
        /// </summary>
        private static bool IsPathInsideCurrentFolder(string strFileName)
        {
            try
            {
                // The base path gets exactly one trailing separator, so that, for example,
                // "C:\App" does not accept "C:\AppOld\x.exe" just because the string prefix
                // matches.
                string strBase = Path.GetFullPath(Directory.GetCurrentDirectory()).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string strFull = Path.GetFullPath(strFileName);
                return strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// เรียกใช้ DownloadFileAsync() ทีละ file ที่ท่านต้องการ เพื่อหาว่าเรา download ครบมันเสร็จเมื่อไหร่ ?
        /// </summary>
        private void DownloadNextFile()
        {
            // Handles the entry at m_iCountFileArray. It either starts an asynchronous download to
            // name + ".tmp" or decides to skip the entry, then advances the index and calls itself
            // again for the next one.
            bool bReturn = true;
            string strErrorLocalMessage = "";

            WebClient client = new WebClient();
            string strFileName = "";
            bool bNotExecute = true;

            // NoCacheNoStore makes each file come from the server rather than from a cached copy.
            client.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            // Handlers are attached to each new client, so every download reports to the same two
            // form methods.
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Client_DownloadProgressChanged);
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(Client_DownloadFileCompleted);

            try
            {
                if (m_strFileNameArray.Length > 0)
                {
                    if (m_strFileNameArray[m_iCountFileArray].Trim() != "")
                    {
                        strFileName = m_strFileNameArray[m_iCountFileArray].Trim();

                        // The displayed number is the zero-based index of the current entry.
                        lbMessage.Text = "Download Update " + m_iCountFileArray + " / " + m_strFileNameArray.Length;

                        // incase of dll :จะไม่ download ทับไฟล์ dll เพื่อเป็นการ save bandwidth
                        if (strFileName.Contains(".dll"))
                        {
                            lbMessage.Text = "Download Dynamic-link library file";
                            if (File.Exists(strFileName))
                            {
                                bNotExecute = false;
                            }
                        }

                        // DatabaseSynchronize.exe และ PrintOrderFood.exe จะ download เฉพาะเมื่อมีไฟล์อยู่แล้ว
                        if (strFileName == "DatabaseSynchronize.exe")
                        {
                            if (!File.Exists(strFileName))
                            {
                                bNotExecute = false;
                            }
                        }
                        else
                        {
                            if (strFileName == "PrintOrderFood.exe")
                            {
                                if (!File.Exists(strFileName))
                                {
                                    bNotExecute = false;
                                }
                            }
                        }

                        // bNotExecute stays true only when none of the checks above decided to
                        // skip the entry, and only then is the download started.
                        if (bNotExecute)
                        {
                            // Writes to name + ".tmp" in the working directory, so the file being
                            // replaced stays intact until SwapInDownloadedFiles runs.
                            client.DownloadFileAsync(new Uri(myClass.m_strAddressForSolnoLio + "/" + m_strFileNameArray[m_iCountFileArray].Trim()), m_strFileNameArray[m_iCountFileArray].Trim() + ".tmp");
                        }
                    }
                    else
                    {
                        // A blank line in files.txt is passed over just like a skipped file.
                        bNotExecute = false;
                    }
                }
            }
            catch
            {
                bReturn = false;
                // The name is read again inside the catch, so this message shows the entry that
                // failed.
                strErrorLocalMessage = "ไม่สามารถ Download file " + m_strFileNameArray[m_iCountFileArray].Trim() + " ได้!\n";
            }

            if (client != null)
            {
                client.Dispose();
            }

            if (!bReturn)
            {
                MessageBox.Show(strErrorLocalMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Close();
            }

            // in case of not execute.
            if (!bNotExecute)
            {
                m_iCountFileArray = m_iCountFileArray + 1;
                pbPercent2.Value = m_iCountFileArray;

                if (m_iCountFileArray < m_strFileNameArray.Length)
                {
                    DownloadNextFile();
                }
            }
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // TotalBytesToReceive is -1 when the server sends no length, and the positive check
            // skips those updates. For example, 512 of 2048 bytes sets the bar to 25.
            double dBytesIn = System.Convert.ToDouble(e.BytesReceived);
            double dTotalBytes = System.Convert.ToDouble(e.TotalBytesToReceive);
            if (dTotalBytes > 0)
            {
                double dPercentage = (dBytesIn / dTotalBytes) * 100;
                pbPercent1.Value = System.Convert.ToInt32(Math.Truncate(dPercentage));
            }
        }

        /// <summary>
        /// เกิน event นี้เมื่อ download ไฟล์นั้น ๆ เสร็จ
        /// </summary>
        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Advances past the file that just finished. On an error or cancellation, the index
            // jumps to the array length so that the finishing block below runs on the failure
            // path.
            m_iCountFileArray = m_iCountFileArray + 1;
            pbPercent2.Value = m_iCountFileArray;
            SqlConnection cnSS;
            SqlCommand cmSS;
            SqlTransaction trans = null;
            SqlDataReader dr;

            bool bReturn = true;
            string strErrorLocalMessage = "";
            long lID = 0;
            if (e.Error != null || e.Cancelled)
            {
                bReturn = false;
                strErrorLocalMessage = "Cannot download update file !";
                m_iCountFileArray = m_strFileNameArray.Length;
            }
            string strHDDModel = "";
            string strHDDInterface = "";
            string strHDDSerial = "";
            string strProcessorID = "";
            string strProcessorName = "";


            // DownloadNextFile may skip every remaining entry synchronously, so after it returns
            // the index can already equal the length. That is why the check below is a separate if
            // and not an else.
            if (m_iCountFileArray < m_strFileNameArray.Length)
            {
                DownloadNextFile();
            }

            if (m_iCountFileArray >= m_strFileNameArray.Length)
            {
                ///////////////////////////////////////////////////////////////02: บันทึกข้อมูลการ update ลงใน FenvoNixServer
                cnSS = new SqlConnection(myClass.ConnectionStringFenvoNixServer);
                cmSS = cnSS.CreateCommand();

                if (bReturn)
                {
                    try
                    {
                        cnSS.Open();
                    }
                    catch
                    {
                        bReturn = false;
                        strErrorLocalMessage = "ไม่สามารถเชื่อมต่อไปยังเครื่อง Sever FenvoNix ได้ !\nอาจเป็นเพราะ ไม่อยู่ในเวลาทำการ หรือไม่ก็ Server กำลัง Restart\nกรุณาลองใหม่ภายหลัง !";
                    }
                }

                if (bReturn)
                {
                    if (myClass.GetHDDData(out strHDDModel, out strHDDInterface, out strHDDSerial, out strProcessorID, out strProcessorName) == 0)
                    {
                        bReturn = false;
                        strErrorLocalMessage = "Cannot get computer data!";
                    }
                }

                if (bReturn)
                {
                    try
                    {
                        // The max ID read, the UpdateData insert and the Customer update all share
                        // one transaction, so they are committed together or not at all.
                        trans = cnSS.BeginTransaction();
                        cmSS.Transaction = trans;
                        // The new ID is the largest existing ID plus one, or 1 when the table is
                        // empty and MAX returns NULL. For example, a maximum of 41 gives 42.
                        cmSS.CommandText = "SELECT MAX(ID) FROM UpdateData";
                        dr = cmSS.ExecuteReader();
                        lID = 1;
                        if (dr.Read())
                        {
                            if (!dr.IsDBNull(0))
                            {
                                lID = 1 + dr.GetInt32(0);
                            }
                        }
                        dr.Close();
                        cmSS.CommandText = "INSERT INTO UpdateData(ID,CustomerID,IPAddress,VersionBeforeUpdate,UpdateVersion,HDDModel,HDDInterface,HDDSerial,ProcessorID,ProcessorName,CTime,UTime) VALUES(@ID,@CustomerID,@IPAddress,@VersionBeforeUpdate,@UpdateVersion,@HDDModel,@HDDInterface,@HDDSerial,@ProcessorID,@ProcessorName,GetDate(),GetDate())";
                        cmSS.Parameters.Clear();
                        cmSS.Parameters.AddWithValue("@ID", lID);
                        cmSS.Parameters.AddWithValue("@CustomerID", m_lCustomerID);
                        cmSS.Parameters.AddWithValue("@IPAddress", m_strThisWANIP ?? "");
                        cmSS.Parameters.AddWithValue("@VersionBeforeUpdate", lbCurrentVersion.Text);
                        cmSS.Parameters.AddWithValue("@UpdateVersion", lbLatestVersion.Text);
                        cmSS.Parameters.AddWithValue("@HDDModel", strHDDModel ?? "");
                        cmSS.Parameters.AddWithValue("@HDDInterface", strHDDInterface ?? "");
                        cmSS.Parameters.AddWithValue("@HDDSerial", strHDDSerial ?? "");
                        cmSS.Parameters.AddWithValue("@ProcessorID", strProcessorID ?? "");
                        cmSS.Parameters.AddWithValue("@ProcessorName", strProcessorName ?? "");
                        cmSS.ExecuteNonQuery();

                        cmSS.Parameters.Clear();
                        // m_lTotalUpdate was already incremented in UpdateNowClick. Both values
                        // are numeric, so their text goes straight into the statement.
                        cmSS.CommandText = "UPDATE Customer SET TotalUpdate = " + m_lTotalUpdate.ToString() + ",UTime = GetDate() WHERE Customer.ID = " + m_lCustomerID.ToString();
                        cmSS.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        bReturn = false;
                        strErrorLocalMessage = ex.Message;
                    }
                }

                if (bReturn)
                {
                    trans.Commit();
                    trans = null;
                }
                else
                {
                    // Disposing a SqlTransaction that was never committed rolls it back, so a
                    // failed insert or update leaves no partial record.
                    if (trans != null)
                    {
                        trans.Dispose();
                        trans = null;
                    }
                }

                cnSS.Close();

                //////////////////////////////////////////// เมื่อ download จนครบทุกไฟล์แล้ว ก็อั้พเดท และ น้ำเอไฟล์ ออก execute !!
                if (bReturn)
                {
                    try
                    {
                        // Runs only after the update record has been committed. If the record
                        // fails, the .tmp files are deleted instead and the installed files stay
                        // as they were.
                        SwapInDownloadedFiles();
                    }
                    catch (Exception ex)
                    {
                        bReturn = false;
                        strErrorLocalMessage = ex.Message;
                    }
                }

                ///////////////////////////////////////////////// BEGIN บันทึก registry AutoCheckGenuine และ CanReactivate

                // จำเป็นต้องใช้ค่าจาก registry ก่อน โดยเฉพาะในการใช้งาน MyClass
                if (bReturn)
                {
                    if (myClass.m_bAutoCheckGenuine)
                    {
                        myClass.SaveStringValueToFenvoNixRegistry(myClass.m_strRegAutoCheckGenuineStringName, "1");
                    }
                    else
                    {
                        myClass.DeleteStringNameFromFenvoNixRegistry(myClass.m_strRegAutoCheckGenuineStringName);
                    }

                    if (myClass.m_bCanReactivateProgram)
                    {
                        myClass.SaveStringValueToFenvoNixRegistry(myClass.m_strRegCanReactivateStringName, "1");
                    }
                    else
                    {
                        myClass.DeleteStringNameFromFenvoNixRegistry(myClass.m_strRegCanReactivateStringName);
                    }
                }

                ///////////////////////////////////////////////// END บันทึก registry AutoCheckGenuine และ CanReactivate
                if (bReturn)
                {
                    // Starts the helpers by file name relative to the working directory, and only
                    // those that were running before the update.
                    if (m_bHaveDataTransmissionRun)
                    {
                        Process.Start("DataTransmission.exe");
                    }

                    if (m_bHaveFenvoNixAutoBackupRun)
                    {
                        Process.Start("FenvoNixAutoBackup.exe");
                    }

                    if (m_bHavePrintOrderFoodRun)
                    {
                        Process.Start("PrintOrderFood.exe");
                    }
                    this.Cursor = Cursors.Default;

                    // ถ้า user ยังไม่มี file ลงทะเบียน program ให้ใช้งานไม่ได้ แล้วก็ลบ stock.dat ทิ้งกันดิ้น !
                    if (!m_bCanUseProgram)
                    {
                        myClass.MarkRegistryCannotUseProgram();
                        myClass.DestroyZenviTraDatFile();
                    }

                    lbMessage.Text = "Update Completed";
                    MessageBox.Show("Update Completed", "Finish", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // ลบ temp file ทั้งหมด !
                    try
                    {
                        // File.Delete does not fail on a missing .tmp file. Any other exception
                        // stops the cleanup at that entry.
                        for (int i = 0; i < m_strFileNameArray.Length; i = i + 1)
                        {
                            File.Delete(m_strFileNameArray[i].Trim() + ".tmp");
                        }
                    }
                    catch
                    {
                    }
                    MessageBox.Show(strErrorLocalMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Both outcomes close the dialog once all files have been handled.
                this.Close();
            }
        }

        /// <summary>
        /// แต่ละไฟล์ที่ download มา (.tmp) แทนที่ไฟล์เดิม
        /// </summary>
        private void SwapInDownloadedFiles()
        {
            // Only entries with a .tmp file are replaced, so skipped DLLs and programs keep their
            // current files. Each original is deleted before the move because File.Move does not
            // overwrite. An exception partway leaves the earlier files already swapped and ends up
            // in the caller's catch.
            for (int i = 0; i < m_strFileNameArray.Length; i = i + 1)
            {
                if (File.Exists(m_strFileNameArray[i].Trim() + ".tmp"))
                {
                    File.Delete(m_strFileNameArray[i].Trim());
                    File.Move(m_strFileNameArray[i].Trim() + ".tmp", m_strFileNameArray[i].Trim());
                }
            }
        }

        private void btCustomerCode_Click(object sender, EventArgs e)
        {
            CustomerCodeClick();
        }

        private void CustomerCodeClick()
        {
            // Only an OK result applies the entered code. Cancelling keeps the previous code and
            // customer details.
            fCustomerCodeInput f = new fCustomerCodeInput();
            if (f.ShowDialog() == DialogResult.OK)
            {
                lbCustomerCode.Text = f.tbCustomerCode.Text;
                if (lbCustomerCode.Text != "")
                {
                    CheckCustomer();
                }
                else
                {
                    lbCustomerDetail.Text = "Please Input Customer Code !\nกรุณาป้อน รหัสลูกค้า !";
                }
            }
        }


        /// <summary>
        /// Resolves the database host, builds the shared connection string, and looks up the
        /// customer's name and expiry date. If the period has not expired, it goes on to the
        /// version check. Not-found lookups are counted, and the third one closes the form.
        /// </summary>
        private void CheckCustomer()
        {
            bool bReturn = true;
            string strErrorLocalMessage = "";
            string strBuffer = "";

            // ค่าที่ได้จากการ retrieve จาก server
            int iOrdinal = 0;
            string strCustomerName = "";
            DateTime dtUpdateExpire = DateTime.Now.AddYears(-10);
            DateTime dtServerDateTime = DateTime.Now;

            // variable สำหรับ logic
            bool bCloseAfterMsgShown = false;

            WebClient client = new WebClient();

            this.Cursor = Cursors.WaitCursor;
            
            ///////////////////////////////////////////////////// 01 อ่าน datasource สำหรับ connect to มะม่วง
            if (bReturn)
            {
                try
                {
                    // The response is used as the data source, and text starting with '[' is first
                    // passed to GetDataSourceIPAddress to extract the host.
                    strBuffer = client.DownloadString(myClass.m_strAddressForDataSourceFenvoNixServer).Trim();
                }
                catch
                {
                    bReturn = false;
                    strErrorLocalMessage = "Cannot read data from fenvonix website !";
                }
            }

            if (client != null)
            {
                client.Dispose();
            }

            if (bReturn)
            {
                if (strBuffer != "")
                {
                    if (strBuffer[0] == '[')
                    {
                        strBuffer = myClass.GetDataSourceIPAddress(strBuffer);
                    }
                }
            }
            ///////////////////////////////////////////////////// 02 หา update expire of this customer code from fenvonix server

            if (bReturn)
            {
                myClass.m_strDataSourceFenvoNixServer = strBuffer;
                // Stored on myClass so that UpdateNowClick and the completion handler connect to
                // the same server without resolving it again.
                myClass.ConnectionStringFenvoNixServer = "Data Source=" + myClass.m_strDataSourceFenvoNixServer + ";database=" + myClass.m_strDatabaseNameFenvoNixServer + ";uid=" + myClass.m_strUserNameFenvoNixServer + ";pwd=" + myClass.m_strPasswordFenvoNixServer;

                SqlConnection cnSS = new SqlConnection(myClass.ConnectionStringFenvoNixServer);
                SqlCommand cmSS = cnSS.CreateCommand();

                if (bReturn)
                {
                    try
                    {
                        cnSS.Open();
                    }
                    catch
                    {
                        bReturn = false;
                        strErrorLocalMessage = "ไม่สามารถเชื่อมต่อไปยังเครื่อง Sever FenvoNix ได้ !\nอาจเป็นเพราะ ไม่อยู่ในเวลาทำการ หรือไม่ก็ Server กำลัง Restart\nกรุณาลองใหม่ภายหลัง !";
                    }
                }

                if (bReturn)
                {
                    try
                    {
                        cmSS.CommandText = "SELECT RTRIM(Customer.Name) AS 'CustomerName',Customer.UpdateExpire,GetDate() AS 'ServerDateTime' FROM Customer  WHERE Customer.CustomerCode = @CustomerCode AND Customer.Status IS NULL";
                        // The parameter collection is not cleared because this command object is
                        // new on every call.
                        cmSS.Parameters.AddWithValue("@CustomerCode", lbCustomerCode.Text);
                        SqlDataReader dr = cmSS.ExecuteReader();
                        if (dr.Read())
                        {
                            iOrdinal = dr.GetOrdinal("CustomerName");
                            strCustomerName = dr.GetString(iOrdinal).TrimEnd();

                            iOrdinal = dr.GetOrdinal("UpdateExpire");
                            dtUpdateExpire = dr.GetDateTime(iOrdinal);

                            iOrdinal = dr.GetOrdinal("ServerDateTime");
                            dtServerDateTime = dr.GetDateTime(iOrdinal);
                        }
                        else
                        {
                            bReturn = false;
                            strErrorLocalMessage = "ไม่พบรหัสลูกค้าที่ป้อน โปรแกรมไม่สามารถทำรายการต่อได้ !";

                            // Only unknown codes are counted, not connection or query errors. For
                            // example, the third wrong code shows its message and then closes the
                            // form.
                            m_iCountCustomerInput ++;
                            if (m_iCountCustomerInput >= 3)
                            {
                                bCloseAfterMsgShown = true;
                            }
                        }
                        dr.Close();
                    }
                    catch (Exception ex)
                    {
                        bReturn = false;
                        strErrorLocalMessage = ex.Message;
                    }
                }

                cnSS.Close();
            }

            // set ค่าที่หาในฐานข้อมูลเรียบร้อยแล้ว ! ให้ display ก่อน !
            if (bReturn)
            {
                lbCustomerDetail.Text = "ชื่อลูกค้า : " + strCustomerName;
                // The name and expiry date are shown before the expiry check, so the user sees
                // them even when the update is refused.
                lbUpdateExpire.Text = dtUpdateExpire.ToLongDateString();

                // Strictly later only, which matches the inclusive comparison in UpdateNowClick.
                // The dates come from the server.
                if (dtServerDateTime > dtUpdateExpire)
                {
                    bReturn = false;
                    strErrorLocalMessage = "ไม่สามารถ update program ได้ !\nเนื่องจากเกินกำหนดวันที่สามารถ update program ได้\n(update expire = " + dtUpdateExpire.ToLongDateString() + ")\n\nหากต้องการ update program กรุณาติดต่อ FenvoNix";
                    lbCustomerDetail.Text = "ชื่อลูกค้า : " + strCustomerName + "\nUpdate expire = " + dtUpdateExpire.ToLongDateString();
                    btUpdateNow.Visible = false;
                }
                else
                {
                    // CheckLatestVersion may show its own message and close the form, so this
                    // method shows nothing further when bReturn is still true.
                    CheckLatestVersion();
                }
            }
            
            this.Cursor = Cursors.Default;
            if (!bReturn)
            {
                MessageBox.Show(strErrorLocalMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // For other failures the form stays open so that the user can enter a different
                // code.
                if (bCloseAfterMsgShown)
                {
                    this.Close();
                }
            }
        }
    }
}

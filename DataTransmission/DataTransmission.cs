/*
 * A tray-resident Windows Forms window that schedules database download and upload runs and keeps
 * an on-screen log of their results. On load it refuses a second running copy, reads six
 * connection and timing settings from a local data file, and builds the log grid; the download and
 * upload timers start only when all four connection fields are filled. Connection fields stay
 * hidden until a keyword is typed into a box toggled by a special key. Saving writes the settings
 * back in the same field order the loader reads them. A busy flag makes the manual download and
 * upload buttons log a message instead of starting a new run.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace DataTransmission
{
    public partial class DataTransmission : System.Windows.Forms.Form
    {
        private GroupBox gbReceive;
        private Label lbOfficer;
        private Label lbBranchProperty;
        private Label lbAccessLevel;
        private Label lbBranch;
        private Label lbCustomerPrice;
        private Label lbCustomer;
        private Label lbService;
        private Label lbProductUnit;
        private Label lbProduct;
        private Label lbMainData;
        private Label label10;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label2;
        private Label label1;
        private Label label6;
        private Label lbNextDownload;
        private Label label25;
        private Label lbLastDownloadTime;
        private Label label23;
        private Label label26;
        private GroupBox groupBox1;
        private Label label27;
        private Label lbNextUpload;
        private Label label29;
        private Label lbLastUploadTime;
        private Label label32;
        private Label lbCreditCard;
        private Label lbDrawer;
        private Label lbSell;
        private Label label42;
        private Label label50;
        private Label label51;
        public TextBox tbDatabaseNameClient;
        public TextBox tbDataSourceClient;
        private Label lbDatabaseNameClient;
        private Label lbDataSourceClient;
        public TextBox tbDatabaseNameServer;
        public TextBox tbDataSourceServer;
        private Label lbDatabaseNameServer;
        private Label lbDataSourceServer;
        private TextBox tbKeyword;
        public TextBox tbDownloadTime;
        private Label label34;
        private Label label35;
        private Label label36;
        public TextBox tbUploadTime;
        private Label label37;
        private Button btSave;
        private Button btUpload;
        private Button btDownload;
        public GridEX dtG01;
        private Label lbLogData;
        private NotifyIcon DataTransmissionTray;
        private ContextMenuStrip myMenuStrip;
        private ToolStripMenuItem ShowDialogToolStrip;
        private ToolStripMenuItem ExitToolStrip;
        private System.Windows.Forms.Timer tmDownload;
        private System.Windows.Forms.Timer tmUpload;
        private Label lbDetail;
        private Label lbBFI;
        private Label label12;
        private Label lbFrequencyDownload;
        private Label lbFrequencyUpload;
        private Label lbRepairJob;
        private Label label13;
        private Label lbDelivery;
        private Label label14;
        private Label lbCustomerShippingAddress;
        private Label label15;
        private Label lbProductGroup;
        private Label label16;
        private Label lbPMT;
        private Label label17;
        private Label lbBrand;
        private Label label18;
        private Label lbBankAccount;
        private Label label19;
        private Label lbProductSet;
        private Label label20;
        private Label lbPrintForm;
        private Label label21;
        private Label lbCPoint;
        private Label label22;
        private Label lbEmbeddedBarcode;
        private Label label24;
        private Label lbJoinBarcode;
        private Label label28;
        private Label lbDataConfig;
        private Label label30;
        private Label lbCurrency;
        private Label label31;
        private CheckBox cbUseEmergencyDDNS;
        private Label lbProductSize;
        private Label label39;
        private Label lbProductColor;
        private Label label33;
        private Label lbTableFood;
        private Label label38;
        private Label lbTableFoodZone;
        private Label label40;

        /// <summary>
        /// Shown in the window title with three decimals, e.g. "(Version 5.281)".
        /// </summary>
        public decimal m_dProgramVersion = (decimal)5.281;
        private Label lbFoodOrderComment;
        private Label label41;
        private Label lbProductPrice;
        private Label label43;
        private Label lbProductPriceD;
        private Label label44;
        private Label lbTableFoodCancelOrder;
        private Label label45;
        private Label lbProductVolume;
        private Label label46;
        private Label lbSellDeleteItem;
        private Label label47;
        private Label lbLogInOutRec;
        private Label label48;
        private Label lbHotProductExceptBranch;
        private Label label49;
        private Label lbLDA;
        private Label label52;
        private Label lbProductLocation;
        private Label label53;
        private Label lbCoupon;
        private Label label54;
        private Label lbCategory;
        private Label label55;
        private string m_strUserName = "<USERNAME>";
        private string m_strPassword = "<PASSWORD>";
        /// <summary>
        /// Falls back to the built-in address when the AppSettings key is absent, because the
        /// null-coalescing operator replaces only a null lookup result.
        /// </summary>
        private string m_strAddressForCheckIP = System.Configuration.ConfigurationManager.AppSettings["AddressForCheckIP"] ?? "http://www.vendor.example/ServerIP/";
        /// <summary>
        /// Relative path, so the settings file is opened in the process's current working directory
        /// rather than beside the executable.
        /// </summary>
        private string m_strDataTransmissionFileName = "datatransmission.dat";
        private string m_strDatabaseNameFenvoNixServer = "FenvoNixServer";
        private string m_strUserNameFenvoNixServer = "<USERNAME>";
        private string m_strPasswordFenvoNixServer = "<PASSWORD>";
        private string m_strFenvoNixServerDataSourceFileName = "sbssvdts.dat";
        private Color m_cDetailNormalColor = Color.White;
        private Color m_cDetailErrorColor = Color.Yellow;
        private Color m_cPercentBackColor = Color.Transparent;
        private Color m_c100PercentBackColor = Color.LightGreen;
        private long m_lMaxLogRow = 100;
        /// <summary>
        /// Set to true just before each programmatic Close in the shown code, so the rest of the
        /// form can tell a deliberate shutdown from a user closing the window.
        /// </summary>
        private bool m_bCanCloseProgram = false;
        /// <summary>
        /// Minimum download interval in minutes; out-of-range or unparsable entries are raised to
        /// this value.
        /// </summary>
        private long m_lMinDownloadFrequency = 15;
        /// <summary>
        /// Download interval in minutes, applied from the settings file or after a save while the
        /// connection fields are hidden.
        /// </summary>
        private long m_lDownloadFrequency = 60;
        /// <summary>
        /// Countdown value shown in lbNextDownload; reset to the full frequency after a manual
        /// download, or to the minimum when the attempt is refused as busy.
        /// </summary>
        private long m_lDownloadTime = 60;
        /// <summary>
        /// Minimum upload interval in minutes, used the same way as the download minimum.
        /// </summary>
        private long m_lMinUploadFrequency = 10;
        private long m_lUploadFrequency = 10;
        private long m_lUploadTime = 12;
        /// <summary>
        /// True while a download or upload is in progress; the manual buttons check it so that two
        /// runs never overlap.
        /// </summary>
        private bool m_bOnDownloadUploadState = false;
        /// <summary>
        /// Holds the single "Log" table created by InitialLogDataSet and bound to the dtG01 grid.
        /// </summary>
        private System.Data.DataSet LogDataSet = new System.Data.DataSet();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; settings loading, log setup and timer start happen later in
        /// DataTransmission_Load.
        /// </summary>
        public DataTransmission()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The process list includes this instance, so a count above one means another copy is
        /// already running; in that case the form closes itself without loading settings or
        /// starting timers.
        /// </summary>
        private void DataTransmission_Load(object sender, EventArgs e)
        {
            bool bRunable = true;
            Process[] pProcess = null;

            pProcess = Process.GetProcessesByName("DataTransmission");
            if (pProcess.Length > 1)
            {
                MessageBox.Show("โปรแกรม Data Transmission ได้ run อยุ่แล้ว\nไม่สามารถ run process ซ้อนกันได้ !", "Warnning Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bRunable = false;
            }

            if (bRunable)
            {
                this.Text = "FenvoNix Data Transmission (Version " + m_dProgramVersion.ToString("#0.000") + ")";
                LoadDataTransmissionFromFile();
                InitialLogDataSet();
                // Timers stay off when any connection field is empty, e.g. when the settings file
                // is missing and the loader leaves the text boxes blank.
                if (tbDataSourceServer.Text != "" && tbDatabaseNameServer.Text != ""
                    && tbDataSourceClient.Text != "" && tbDatabaseNameClient.Text != "")
                {
                    tmDownload.Enabled = true;
                    tmUpload.Enabled = true;
                }
            }
            else
            {
                // The flag is set before Close so that the close is treated as intentional, and
                // the tray icon is disposed so no orphan icon is left behind.
                m_bCanCloseProgram = true;
                DataTransmissionTray.Dispose();
                this.Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A key message whose parameter equals 123 toggles between the hidden keyword box and
            // the detail label, so only one of the two is visible at a time.
            if (msg.WParam.ToInt32() == 123)
            {
                if (!tbKeyword.Visible)
                {
                    tbKeyword.Visible = true;
                    tbKeyword.Focus();

                    lbDetail.Visible = false;
                }
                else
                {
                    tbKeyword.Visible = false;
                    lbDetail.Visible = true;
                }

            }
            // The key is still passed to the base handler, so normal command-key processing
            // continues after the toggle.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Must run only once per form: adding a second table named "Log" to the same DataSet
        /// throws a duplicate-name exception.
        /// </summary>
        private void InitialLogDataSet()
        {
            System.Data.DataTable myDataTable = new System.Data.DataTable("Log");
            System.Data.DataColumn myDataColumn;

            LogDataSet.Tables.Add(myDataTable);

            myDataColumn = new System.Data.DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.DateTime");
            myDataColumn.ColumnName = "LogTime";
            myDataTable.Columns.Add(myDataColumn);

            myDataColumn = new System.Data.DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Detail";
            myDataTable.Columns.Add(myDataColumn);

            // The table must be bound and its structure retrieved before ChangeGridFormat and
            // ChangeColumnCaption can look up grid columns by name.
            dtG01.SetDataBinding(LogDataSet, "Log");
            dtG01.RetrieveStructure();
            ChangeGridFormat();
            ChangeColumnCaption();
            dtG01.AutoSizeColumns();

            // Sorting LogTime in descending order keeps the newest log entry at the top of the
            // grid.
            GridEXSortKey mySortKey = new GridEXSortKey(dtG01.Tables["Log"].Columns["LogTime"], Janus.Windows.GridEX.SortOrder.Descending);
            dtG01.RootTable.SortKeys.Add(mySortKey);

            dtG01.AutoSizeColumns();
        }

        /// <summary>
        /// Integer columns get thousands separators and right alignment, and DateTime columns get a
        /// long date-and-time format; the log table's Detail string column matches neither branch
        /// and keeps the grid defaults.
        /// </summary>
        private void ChangeGridFormat()
        {
            System.Type aDataType;
            foreach (DataColumn aDataColumn in LogDataSet.Tables["Log"].Columns)
            {
                aDataType = aDataColumn.DataType;
                if (aDataType == System.Type.GetType("System.Int16") ||
                    aDataType == System.Type.GetType("System.Int32") ||
                    aDataType == System.Type.GetType("System.Int64"))
                {
                    dtG01.RootTable.Columns[aDataColumn.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[aDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (aDataType == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[aDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[aDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void ChangeColumnCaption()
        {
            // Column keys must match the names created in InitialLogDataSet, or the indexer lookup
            // fails.
            dtG01.RootTable.Columns["LogTime"].Caption = "Time";
            dtG01.RootTable.Columns["Detail"].Caption = "Detail";
        }

        private void tbKeyword_Enter(object sender, EventArgs e)
        {
            tbKeyword.SelectAll();
        }

        /// <summary>
        /// KeyPress fires before the typed character is added to Text, so the comparison sees the
        /// text without the current key and succeeds on the keystroke after the keyword is
        /// complete, such as Enter.
        /// </summary>
        private void tbKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strZenviTraKey = "";
            DateTime aDateTime = DateTime.Now;
            // Minute comes before hour, each as two digits: at 14:05 the suffix is "0514". The
            // expected keyword therefore changes every minute.
            strZenviTraKey = aDateTime.Minute.ToString("#00") + aDateTime.Hour.ToString("#00");

            if (tbKeyword.Text != "")
            {
                if (tbKeyword.Text == "setupdatatransmission" + strZenviTraKey)
                {
                    // A match hides the keyword box and reveals the four connection fields; the
                    // form now counts as being in setup mode, which SaveDataTransmissionToFile
                    // checks through tbDataSourceServer.Visible.
                    tbKeyword.Visible = false;

                    lbDataSourceServer.Visible = true;
                    tbDataSourceServer.Visible = true;
                    lbDatabaseNameServer.Visible = true;
                    tbDatabaseNameServer.Visible = true;
                    lbDataSourceClient.Visible = true;
                    tbDataSourceClient.Visible = true;
                    lbDatabaseNameClient.Visible = true;
                    tbDatabaseNameClient.Visible = true;

                    tbDataSourceServer.Focus();
                }
            }
        }

        private void tbDataSourceServer_Enter(object sender, EventArgs e)
        {
            tbDataSourceServer.SelectAll();
        }

        private void tbDataSourceServer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus along a fixed chain: server source, server database, client
            // source, client database, download time, upload time.
            if (e.KeyChar == 13) // Enter
            {
                tbDatabaseNameServer.Focus();
            }
        }

        private void tbDatabaseNameServer_Enter(object sender, EventArgs e)
        {
            tbDatabaseNameServer.SelectAll();
        }

        private void tbDatabaseNameServer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) // Enter
            {
                tbDataSourceClient.Focus();
            }
        }

        private void tbDataSourceClient_Enter(object sender, EventArgs e)
        {
            tbDataSourceClient.SelectAll();
        }

        private void tbDataSourceClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) // Enter
            {
                tbDatabaseNameClient.Focus();
            }
        }

        private void tbDatabaseNameClient_Enter(object sender, EventArgs e)
        {
            tbDatabaseNameClient.SelectAll();
        }

        private void tbDatabaseNameClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) // Enter
            {
                tbDownloadTime.Focus();
            }
        }

        private void tbDownloadTime_Enter(object sender, EventArgs e)
        {
            tbDownloadTime.SelectAll();
        }

        /// <summary>
        /// Non-digit keys are swallowed; Enter (13) is not a digit either, so it is also suppressed
        /// as a character, but the focus move below still runs.
        /// </summary>
        private void tbDownloadTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13) // Enter
            {
                tbUploadTime.Focus();
            }
        }

        private void tbDownloadTime_Leave(object sender, EventArgs e)
        {
            tbDownloadTimeLeave();
        }

        /// <summary>
        /// Turns the box text into a valid interval. Examples: "90" stays 90; "5" becomes 15; "",
        /// "abc" or a value too large for Int32 makes Convert throw and also becomes 15.
        /// </summary>
        private void tbDownloadTimeLeave()
        {
            long lDownloadFrequency = 0;

            try
            {
                lDownloadFrequency = Convert.ToInt32(tbDownloadTime.Text);
            }
            catch
            {
                lDownloadFrequency = m_lMinDownloadFrequency;
            }

            if (lDownloadFrequency < m_lMinDownloadFrequency)
            {
                lDownloadFrequency = m_lMinDownloadFrequency;
            }

            // The text is written back so that later Convert calls on this box in the save and
            // load paths always see a number.
            tbDownloadTime.Text = lDownloadFrequency.ToString();
        }

        private void tbUploadTime_Enter(object sender, EventArgs e)
        {
            tbUploadTime.SelectAll();
        }

        private void tbUploadTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13) // Enter
            {
                // From the last field, Enter goes back to the first visible one: the server source
                // in setup mode, otherwise the download time box.
                if (tbDataSourceServer.Visible)
                {
                    tbDataSourceServer.Focus();
                }
                else
                {
                    tbDownloadTime.Focus();
                }
            }
        }

        private void tbUploadTime_Leave(object sender, EventArgs e)
        {
            tbUploadTimeLeave();
        }

        /// <summary>
        /// Same clamping as tbDownloadTimeLeave but with the upload minimum: "3" becomes 10, and
        /// empty text becomes 10.
        /// </summary>
        private void tbUploadTimeLeave()
        {
            long lUploadFrequency = 0;

            try
            {
                lUploadFrequency = Convert.ToInt32(tbUploadTime.Text);
            }
            catch
            {
                lUploadFrequency = m_lMinUploadFrequency;
            }

            if (lUploadFrequency < m_lMinUploadFrequency)
            {
                lUploadFrequency = m_lMinUploadFrequency;
            }

            tbUploadTime.Text = lUploadFrequency.ToString();
        }

        /// <summary>
        /// Allows only '0' to '9' and backspace (char 8); every other key, Enter included, returns
        /// false.
        /// </summary>
        private bool CheckNumber(char CharIn)
        {
            bool bCanPress = true;

            if ((CharIn < '0' || CharIn > '9') && (CharIn != 8)) // 8 Backspace
            {
                bCanPress = false;
            }

            return bCanPress;
        }

        /// <summary>
        /// Trims trailing spaces from the four connection fields and clamps both intervals, so the
        /// save and load paths never store or parse an invalid number.
        /// </summary>
        private void MakeTrueValue()
        {
            tbDataSourceServer.Text = tbDataSourceServer.Text.TrimEnd();
            tbDatabaseNameServer.Text = tbDatabaseNameServer.Text.TrimEnd();
            tbDataSourceClient.Text = tbDataSourceClient.Text.TrimEnd();
            tbDatabaseNameClient.Text = tbDatabaseNameClient.Text.TrimEnd();
            tbDownloadTimeLeave();
            tbUploadTimeLeave();
        }

        /// <summary>
        /// The file layout this writes must stay in step with LoadDataTransmissionFromFile: ten key
        /// chars, then for each of six fields in fixed order an Int32 char count followed by that
        /// many chars.
        /// </summary>
        private void SaveDataTransmissionToFile()
        {
            MakeTrueValue();

            FileStream fs = null;
            try
            {
                // FileMode.Create replaces any existing settings file; on failure the catch below
                // closes the stream and shows the message.
                fs = new FileStream(m_strDataTransmissionFileName, FileMode.Create);
                BinaryWriter w = new BinaryWriter(fs);
                string strDataSourceServer = "";
                string strDatabaseServer = "";
                string strDataSourceClient = "";
                string strDatabaseClient = "";
                string strDownloadTime = "";
                string strUploadTime = "";

                char[] chInAra1 = new char[10];
                char[] chInAra2;

                int i;
                int j;

                strDataSourceServer = tbDataSourceServer.Text;
                strDatabaseServer = tbDatabaseNameServer.Text;
                strDataSourceClient = tbDataSourceClient.Text;
                strDatabaseClient = tbDatabaseNameClient.Text;
                strDownloadTime = tbDownloadTime.Text;
                strUploadTime = tbUploadTime.Text;

                // Each save draws ten new values from 0 to 49, so the stored bytes differ between
                // saves even when the settings do not.
                Random rnd = new Random();
                for (i = 0; i < 10; i++)
                {
                    chInAra1[i] = (char)rnd.Next(50);
                }
                w.Write(chInAra1);

                // The count written is the number of chars before shifting, which is what the
                // loader passes to ReadChars.
                chInAra2 = strDataSourceServer.ToCharArray();
                i = chInAra2.Length;
                w.Write(i);

                j = 0;
                for (i = 0; i < chInAra2.Length; i++)
                {
                    // Each char is shifted up by the key char at position i mod 10. For example,
                    // field char 'A' (65) with key value 3 is stored as 'D' (68).
                    chInAra2[i] = (char)(chInAra2[i] + chInAra1[j]);
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                w.Write(chInAra2);

                chInAra2 = strDatabaseServer.ToCharArray();
                i = chInAra2.Length;
                w.Write(i);

                j = 0;
                for (i = 0; i < chInAra2.Length; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] + chInAra1[j]);
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                w.Write(chInAra2);

                chInAra2 = strDataSourceClient.ToCharArray();
                i = chInAra2.Length;
                w.Write(i);

                j = 0;
                for (i = 0; i < chInAra2.Length; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] + chInAra1[j]);
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                w.Write(chInAra2);

                chInAra2 = strDatabaseClient.ToCharArray();
                i = chInAra2.Length;
                w.Write(i);

                j = 0;
                for (i = 0; i < chInAra2.Length; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] + chInAra1[j]);
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                w.Write(chInAra2);

                chInAra2 = strDownloadTime.ToCharArray();
                i = chInAra2.Length;
                w.Write(i);

                j = 0;
                for (i = 0; i < chInAra2.Length; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] + chInAra1[j]);
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                w.Write(chInAra2);

                chInAra2 = strUploadTime.ToCharArray();
                i = chInAra2.Length;
                w.Write(i);

                j = 0;
                for (i = 0; i < chInAra2.Length; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] + chInAra1[j]);
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                w.Write(chInAra2);

                // The writer and stream are closed before the new values are applied, so the file
                // is complete even if a later step throws.
                w.Close();
                fs.Close();

                // In normal mode the new intervals take effect at once and both countdowns restart
                // from their full values, e.g. download 60 and upload 10.
                if (!tbDataSourceServer.Visible)
                {
                    m_lDownloadFrequency = Convert.ToInt32(tbDownloadTime.Text);
                    m_lDownloadTime = m_lDownloadFrequency;
                    lbNextDownload.Text = m_lDownloadFrequency.ToString();
                    lbFrequencyDownload.Text = "(Every " + m_lDownloadFrequency.ToString() + " Min)";
                    m_lUploadFrequency = Convert.ToInt32(tbUploadTime.Text);
                    m_lUploadTime = m_lUploadFrequency;
                    lbNextUpload.Text = m_lUploadFrequency.ToString();
                    lbFrequencyUpload.Text = "(Every " + m_lUploadFrequency.ToString() + " Min)";

                    lbDetail.ForeColor = m_cDetailNormalColor;
                    lbDetail.Text = "SAVE DONE" + "\n\nReceive (download) time = " + m_lDownloadFrequency.ToString()
                        + "\nSend (upload) time = " + m_lUploadFrequency.ToString();
                }
                else
                {
                    // In setup mode the settings are only written to the file; the program closes,
                    // and the new connection values are picked up on the next start.
                    MessageBox.Show("บันทึกข้อมูล เรียบร้อยแล้ว.\nกรุณาเปิดโปรแกรมใหม่ เพื่อ update ค่าต่าง ๆ", "Save done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_bCanCloseProgram = true;
                    this.Close();
                }
            }
            catch (Exception Ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                MessageBox.Show(Ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Any failure, including a missing file, is caught, and the message appears in lbDetail in
        /// the error color; the text boxes keep whatever they held before.
        /// </summary>
        private void LoadDataTransmissionFromFile()
        {
            try
            {
                FileStream fs = new FileStream(m_strDataTransmissionFileName, FileMode.Open);
                BinaryReader r = new BinaryReader(fs);
                string strDataSourceServer = "";
                string strDatabaseServer = "";
                string strDataSourceClient = "";
                string strDatabaseClient = "";
                string strDownloadTime = "";
                string strUploadTime = "";

                char[] chInAra1 = new char[10];
                char[] chInAra2;

                int iFieldLength;
                int i;
                int j;

                // The first ten chars are the per-file key written by the save method, and they
                // must be read before any field.
                chInAra1 = r.ReadChars(10);

                iFieldLength = r.ReadInt32();
                chInAra2 = r.ReadChars(iFieldLength);
                j = 0;
                for (i = 0; i < iFieldLength; i++)
                {
                    // Subtracting the same key char at position i mod 10 undoes the shift applied
                    // on save, so stored 'D' with key value 3 gives back 'A'.
                    chInAra2[i] = (char)(chInAra2[i] - chInAra1[j]);
                    strDataSourceServer = strDataSourceServer + chInAra2[i].ToString();
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                iFieldLength = r.ReadInt32();
                chInAra2 = r.ReadChars(iFieldLength);
                j = 0;
                for (i = 0; i < iFieldLength; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] - chInAra1[j]);
                    strDatabaseServer = strDatabaseServer + chInAra2[i].ToString();
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                iFieldLength = r.ReadInt32();
                chInAra2 = r.ReadChars(iFieldLength);
                j = 0;
                for (i = 0; i < iFieldLength; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] - chInAra1[j]);
                    strDataSourceClient = strDataSourceClient + chInAra2[i].ToString();
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                iFieldLength = r.ReadInt32();
                chInAra2 = r.ReadChars(iFieldLength);
                j = 0;
                for (i = 0; i < iFieldLength; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] - chInAra1[j]);
                    strDatabaseClient = strDatabaseClient + chInAra2[i].ToString();
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                iFieldLength = r.ReadInt32();
                chInAra2 = r.ReadChars(iFieldLength);
                j = 0;
                for (i = 0; i < iFieldLength; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] - chInAra1[j]);
                    strDownloadTime = strDownloadTime + chInAra2[i].ToString();
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                iFieldLength = r.ReadInt32();
                chInAra2 = r.ReadChars(iFieldLength);
                j = 0;
                for (i = 0; i < iFieldLength; i++)
                {
                    chInAra2[i] = (char)(chInAra2[i] - chInAra1[j]);
                    strUploadTime = strUploadTime + chInAra2[i].ToString();
                    j++;
                    if (j == 10)
                    {
                        j = 0;
                    }
                }

                r.Close();
                fs.Close();

                tbDataSourceServer.Text = strDataSourceServer;
                tbDatabaseNameServer.Text = strDatabaseServer;
                tbDataSourceClient.Text = strDataSourceClient;
                tbDatabaseNameClient.Text = strDatabaseClient;
                tbDownloadTime.Text = strDownloadTime;
                tbUploadTime.Text = strUploadTime;

                // Clamping right after reading means a missing, short or non-numeric interval in
                // the file still gives a usable minimum.
                MakeTrueValue();

                // This conversion cannot fail at this point, because MakeTrueValue has already
                // turned both time boxes into whole numbers at or above their minimums.
                m_lDownloadFrequency = Convert.ToInt32(tbDownloadTime.Text);
                m_lDownloadTime = m_lDownloadFrequency;
                lbNextDownload.Text = m_lDownloadFrequency.ToString();
                lbFrequencyDownload.Text = "(Every " + m_lDownloadFrequency.ToString() + " Min)";
                m_lUploadFrequency = Convert.ToInt32(tbUploadTime.Text);
                m_lUploadTime = m_lUploadFrequency;
                lbNextUpload.Text = m_lUploadFrequency.ToString();
                lbFrequencyUpload.Text = "(Every " + m_lUploadFrequency.ToString() + " Min)";
            }
            catch (Exception Ex)
            {
                // The message is shown in the detail label rather than a dialog, so startup
                // continues with empty or default fields.
                lbDetail.ForeColor = m_cDetailErrorColor;
                lbDetail.Text = Ex.Message + "\nไม่สามารถอ่านค่า Data Transmission เริ่มต้น nสำหรับ"
                    + " จากไฟล์ datatransmission.dat ได้";
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            SaveDataTransmissionToFile();
        }

        /// <summary>
        /// When a run is already in progress, the attempt is logged and the next download is set to
        /// the minimum interval so it is retried sooner; otherwise the countdown restarts at the
        /// full frequency.
        /// </summary>
        private void btDownload_Click(object sender, EventArgs e)
        {
            if (!m_bOnDownloadUploadState)
            {
                DownloadClick();
                m_lDownloadTime = m_lDownloadFrequency;
            }
            else
            {
                AddLogDetail("ไม่สามารถ Download ได้เนื่องจากงาน Download หรือ Upload ก่อนหน้านี้ยังไม่เสร็จ !");
                m_lDownloadTime = m_lMinDownloadFrequency;
            }
            lbNextDownload.Text = m_lDownloadTime.ToString();
        }

        /// <summary>
        /// Unlike the download button, the upload countdown resets to the full frequency whether or
        /// not the upload actually ran.
        /// </summary>
        private void btUpload_Click(object sender, EventArgs e)
        {
            if (!m_bOnDownloadUploadState)
            {
                UploadClick();
            }
            else
            {
                AddLogDetail("ไม่สามารถ Upload ได้เนื่องจากงาน Download หรือ Upload ก่อนหน้านี้ยังไม่เสร็จ !");
            }
            m_lUploadTime = m_lUploadFrequency;
            lbNextUpload.Text = m_lUploadTime.ToString();
        }
    }
}

/*
 * Lets the user view and edit the settings in config.dat in the working directory. On Load,
 * fProgramConfig_Load builds one Config row per entry of m_astrConfig, and LoadConfigFromFile
 * fills in their values from the file. Picking a grid row copies its value into tbValue, and
 * typing in tbValue writes straight back to that row. Save checks every numeric setting before it
 * overwrites the file. It then writes the known settings in table order, followed by each line
 * that was not recognised.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// File > Program Config: this computer's settings file config.dat, one "name = value" line per setting, as
    /// MyClass.ReadConfigFile reads it at start (the text settings take one line per line of text). Lines of other names
    /// are kept as they are.
    /// </summary>
    public class fProgramConfig : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds the single table Config, with the columns Name, Value and Detail, built on Load
        /// and bound to the grid.
        /// </summary>
        public DataSet ConfigDataSet = new DataSet();

        /// <summary>The names ReadConfigFile reads, in its order, with what each sets (MyClass's own notes).</summary>
        private static readonly string[,] m_astrConfig = {
            { "defaultmodeisoffline", "yes / no : ให้โปรแกรมเริ่มต้นเป็น Offline เสมอ" },
            { "drawerdevice", "เลือก CashDrawer Port อุปกรณ์ ระหว่าง USB / COM" },
            { "printsellpagesmallitemtype", "1 - 4 : รูปแบบการพิมพ์เอกสาร ระหว่าง ใบเสร็จ + ใบส่งสินค้า / ใบกำกับภาษีเต็มรูป" },
            { "printcustomeraddressinsellpagesmall", "yes : พิมพ์ชื่อ-ที่อยู่ลูกค้า ในใบเสร็จ" },
            { "printbarcodeproductinsellpagesmall", "yes : พิมพ์ Barcode สินค้า" },
            { "printsellpagesmalltypetoptext", "ข้อความส่วนบน ใบเสร็จรับเงิน" },
            { "printsellpagesmalltypeendtext", "ข้อความส่วนท้าย ใบเสร็จรับเงิน" },
            { "printsellpagesmallgapheight", "ขนาดระยะห่างแนวตั้ง ใบเสร็จรับเงิน เผื่อกระดาษเสียจะได้เลื่อนลงมา" },
            { "showsellpriceinbuydetail", "yes : แสดงราคาขายในใบซื้อ" },
            { "printsellpageblockdocnotype", "1 : พิมพ์กั้น เลขที่เอกสารที่เป็น เลขตรง" },
            { "printworkingtimeclose", "yes : พิมพ์รายงาน สินค้า แจ้งเตือน" },
            { "printsellbillrepeatedly", "yes / no : พิมพ์ใบสำคัญขาย (ใบเสร็จหรือใบเสร็จรับเงิน) เกิน1ครั้งได้" },
            { "printsellbilltwice", "yes / 3 / 4 : จำนวนใบสำคัญขายที่พิมพ์ หลังกดบันทึก" },
            { "saveselllogfile", "yes : บันทึก Log File การขาย เพื่อใช้ตรวจสอบให้กรณีเงินขาด / เกิน" },
            { "printsellpapersize", "ตั้งขนาดกระดาษที่จะพิมพ์ใบเสร็จ" },
            { "papersmallwidth", "ความกว้างกระดาษ PageSmall" },
            { "printsell9x11to7x9", "yes : ให้พิมพ์ ขนาด 9x11 แล้วย่อเป็น ขนาด 7x9 นิ้วแทน" },
            { "selldefaultcompanyid", "Company บริษัท ปกติ" },
            { "sellprintcurrencyid", "ใช้ในการแสดงรายการของ ยอดแบ่งจ่ายในใบเสร็จรับเงิน" },
            { "sellquickservicename", "ค่าบริการ" },
            { "sellprintreportpagesmalltoptext", "" },
            { "usecustomerdisplay", "CustomerDisplayMode" },
            { "customerdisplayport", "com1 , com2 , com3" },
            { "secondaryscreenoption", "SecondaryScreenOption" },
            { "secondaryscreenfontsize", "SecondaryScreenFontSize" },
            { "customerdisplaywelcometext", "" },
            { "pd2800displaytype", "ประเภทของ CustomerDisplay PD2800 0=display received amount,1=display Total Qty" },
            { "edctype", "0 = No,1=Generic" },
            { "edcport", "" },
            { "language", "" },
            { "selltouchscreen", "yes / no" },
            { "printsavemoneyinsellpagesmall", "yes / no : พิมพ์รายการเงิน (เงินเหลือ/เงินถอน) ในใบเสร็จ PageSmall" },
            { "printerid1", "" }, { "printerid2", "" }, { "printerid3", "" }, { "printerid4", "" }, { "printerid5", "" },
            { "printerid6", "" }, { "printerid7", "" }, { "printerid8", "" }, { "printerid9", "" }, { "printerid10", "" },
            { "foodorderprinttype", "0 = None, 1 = Large, 2 = Conttonue With One Space, 3 = Continue All Items" },
            { "addressforuploadpicturetorestaurantwebsite", "" } };
        /// <summary>The text settings: one line of config.dat per line of text.</summary>
        private static readonly string[] m_astrTextConfig = { "printsellpagesmalltypetoptext", "printsellpagesmalltypeendtext", "sellprintreportpagesmalltoptext" };
        /// <summary>The settings ReadConfigFile converts to a number.</summary>
        private static readonly string[] m_astrNumberConfig = { "printsellpagesmallgapheight", "printsellpapersize", "papersmallwidth", "selldefaultcompanyid", "sellprintcurrencyid", "foodorderprinttype" };
        /// <summary>
        /// Lines LoadConfigFromFile could not match to a known setting. btSave_Click writes them
        /// back after all the known settings, so those lines move to the end of the file.
        /// </summary>
        private List<string> m_astrOtherLines = new List<string>();
        /// <summary>
        /// Set only while ShowValue fills tbValue. It keeps tbValue_TextChanged from copying the
        /// shown text back into the row it was just read from.
        /// </summary>
        private bool m_bShowValue = false;

        public Janus.Windows.GridEX.GridEX dtGConfig;
        private Label lbDetail;
        private Label lbValue;
        private TextBox tbValue;
        private Button btSave;
        private Button btClose;
        private System.ComponentModel.IContainer components = null;

        public fProgramConfig()
        {
            InitializeComponent();
        }

        private void fProgramConfig_Load(object sender, EventArgs e)
        {
            DataTable ConfigTable = new DataTable("Config");
            ConfigTable.Columns.Add("Name", typeof(string));
            ConfigTable.Columns.Add("Value", typeof(string));
            ConfigTable.Columns.Add("Detail", typeof(string));
            ConfigDataSet.Tables.Add(ConfigTable);
            // Rows follow the order of m_astrConfig, and btSave_Click writes the file in this same
            // order. Each Value starts empty until the file is read.
            for (int i = 0; i < m_astrConfig.GetLength(0); i++)
            {
                ConfigTable.Rows.Add(m_astrConfig[i, 0], "", m_astrConfig[i, 1]);
            }
            // Must run before SetDataBinding, so the grid opens already showing the values from
            // the file.
            LoadConfigFromFile(ConfigTable);
            dtGConfig.SetDataBinding(ConfigDataSet, "Config");
            dtGConfig.RetrieveStructure();
            dtGConfig.RootTable.Columns["Name"].Caption = "Config";
            dtGConfig.RootTable.Columns["Value"].Caption = "Value";
            dtGConfig.RootTable.Columns["Detail"].Caption = "Detail";
            dtGConfig.AutoSizeColumns();
            // Fills lbValue and tbValue for the row the grid starts on.
            ShowValue();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The Escape key closes the form, however focus is placed.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Reads config.dat line by line as ReadConfigFile does: the name is the text before the first space, the value what follows " = ".</summary>
        private void LoadConfigFromFile(DataTable ConfigTable)
        {
            string strIn = "";
            string strName = "";
            string strValue = "";
            DataRow[] drFound = null;
            // With no file, every value stays empty. Saving then writes only the values the user
            // enters.
            if (File.Exists("config.dat") == false)
            {
                return;
            }
            try
            {
                // Reads with Encoding.Default, the same encoding btSave_Click writes with, so the
                // Thai text round-trips.
                using (StreamReader sr = new StreamReader(File.OpenRead("config.dat"), System.Text.Encoding.Default))
                {
                    while (sr.EndOfStream == false)
                    {
                        strIn = sr.ReadLine();
                        // A line with no space before '=' such as "papersmallwidth=80" yields the
                        // name "papersmallwidth=80". That name matches no row, so the line is kept
                        // unchanged in m_astrOtherLines.
                        strName = strIn.Split(' ')[0].ToLower();
                        // The name opendrawerfromserialport is loaded into the drawerdevice row.
                        // On Save it is written back as drawerdevice.
                        if (strName == "opendrawerfromserialport")
                        {
                            strName = "drawerdevice";
                        }
                        // Single quotes are doubled so that a name containing ' cannot break the
                        // DataTable.Select filter expression.
                        drFound = ConfigTable.Select("Name = '" + strName.Replace("'", "''") + "'");
                        if (drFound.Length == 0 || strIn.IndexOf('=') < 0)
                        {
                            m_astrOtherLines.Add(strIn);
                            continue;
                        }
                        // Example: "papersmallwidth = 80 " gives " 80 " after '='. The one leading
                        // space is dropped and trailing blanks are trimmed, leaving "80". Only one
                        // leading space is removed, so further leading spaces in a text line are
                        // kept.
                        strValue = strIn.Substring(strIn.IndexOf('=') + 1);
                        if (strValue.StartsWith(" "))
                        {
                            strValue = strValue.Substring(1);
                        }
                        strValue = strValue.TrimEnd();
                        // Repeated lines of a text setting are joined with CRLF:
                        // "printsellpagesmalltypetoptext = A" followed by "... = B" gives
                        // "A\r\nB". For any other setting, a later line replaces the earlier
                        // value.
                        if (Array.IndexOf(m_astrTextConfig, strName) >= 0 && Convert.ToString(drFound[0]["Value"]) != "")
                        {
                            drFound[0]["Value"] = Convert.ToString(drFound[0]["Value"]) + "\r\n" + strValue;
                        }
                        else
                        {
                            drFound[0]["Value"] = strValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error shows its message; the rows read before the error keep their
                // values.
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ShowValue()
        {
            // Row is below 0 when the grid has no current row, and then the edit box is left as it
            // is.
            if (dtGConfig.Row >= 0)
            {
                m_bShowValue = true;
                lbValue.Text = Convert.ToString(dtGConfig.GetRow(dtGConfig.Row).Cells["Name"].Value);
                tbValue.Text = Convert.ToString(dtGConfig.GetRow(dtGConfig.Row).Cells["Value"].Value);
                m_bShowValue = false;
            }
        }

        private void dtGConfig_SelectionChanged(object sender, EventArgs e)
        {
            ShowValue();
        }

        private void tbValue_TextChanged(object sender, EventArgs e)
        {
            if (dtGConfig.Row >= 0 && m_bShowValue == false)
            {
                // Uses the grid row's RowIndex as the index into the Config table, because the
                // grid itself does not allow editing.
                ConfigDataSet.Tables["Config"].Rows[dtGConfig.GetRow(dtGConfig.Row).RowIndex]["Value"] = tbValue.Text;
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string strName = "";
            string strValue = "";
            int iNumber = 0;
            // Checks every row before the file is opened. A bad number therefore stops Save before
            // config.dat is truncated. Example: "12a" in papersmallwidth fails int.TryParse and
            // returns here. An empty value passes.
            foreach (DataRow dr in ConfigDataSet.Tables["Config"].Rows)
            {
                strName = Convert.ToString(dr["Name"]);
                strValue = Convert.ToString(dr["Value"]).Trim();
                if (strValue != "" && Array.IndexOf(m_astrNumberConfig, strName) >= 0 && int.TryParse(strValue, out iNumber) == false)
                {
                    MessageBox.Show("กรุณาป้อน " + strName + " เป็นตัวเลข ก่อนกดปุ่ม Save !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            try
            {
                // append is false, so the file is rewritten from scratch each time.
                using (StreamWriter sw = new StreamWriter("config.dat", false, System.Text.Encoding.Default))
                {
                    foreach (DataRow dr in ConfigDataSet.Tables["Config"].Rows)
                    {
                        strName = Convert.ToString(dr["Name"]);
                        strValue = Convert.ToString(dr["Value"]).Trim();
                        // A setting whose value is empty or only blanks is left out of the file
                        // altogether.
                        if (strValue == "")
                        {
                            continue;
                        }
                        // Each line of a text setting goes out as its own "name = line" entry.
                        // This is the form LoadConfigFromFile joins back together with CRLF.
                        if (Array.IndexOf(m_astrTextConfig, strName) >= 0)
                        {
                            foreach (string strLine in strValue.Replace("\r\n", "\n").Split('\n'))
                            {
                                sw.WriteLine(strName + " = " + strLine.TrimEnd());
                            }
                        }
                        else
                        {
                            // Line breaks in any other setting become spaces, so each one stays on
                            // a single "name = value" line.
                            sw.WriteLine(strName + " = " + strValue.Replace("\r", " ").Replace("\n", " "));
                        }
                    }
                    foreach (string strLine in m_astrOtherLines)
                    {
                        sw.WriteLine(strLine);
                    }
                }
                MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว.\n", "Save Done.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid has AllowEdit set to False, so values can be changed only through the multiline
        /// tbValue below it.
        /// </summary>
        private void InitializeComponent()
        {
            lbDetail = new Label();
            dtGConfig = new Janus.Windows.GridEX.GridEX();
            lbValue = new Label();
            tbValue = new TextBox();
            btSave = new Button();
            btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(dtGConfig)).BeginInit();
            SuspendLayout();
            lbDetail.Location = new Point(8, 8);
            lbDetail.Name = "lbDetail";
            lbDetail.Size = new Size(600, 20);
            lbDetail.Text = "config.dat";
            dtGConfig.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            dtGConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dtGConfig.Location = new Point(8, 30);
            dtGConfig.Name = "dtGConfig";
            dtGConfig.Size = new Size(776, 340);
            dtGConfig.TabIndex = 0;
            dtGConfig.SelectionChanged += new EventHandler(dtGConfig_SelectionChanged);
            lbValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbValue.ForeColor = Color.Blue;
            lbValue.Location = new Point(8, 378);
            lbValue.Name = "lbValue";
            lbValue.Size = new Size(400, 20);
            tbValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbValue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            tbValue.ForeColor = Color.Blue;
            tbValue.Location = new Point(8, 400);
            tbValue.Multiline = true;
            tbValue.Name = "tbValue";
            tbValue.ScrollBars = ScrollBars.Vertical;
            tbValue.Size = new Size(776, 70);
            tbValue.TabIndex = 1;
            tbValue.TextChanged += new EventHandler(tbValue_TextChanged);
            btSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btSave.Image = ZenviTra.Properties.Resources.Savesmall;
            btSave.ImageAlign = ContentAlignment.MiddleLeft;
            btSave.Location = new Point(564, 480);
            btSave.Name = "btSave";
            btSave.Size = new Size(105, 30);
            btSave.TabIndex = 2;
            btSave.Text = "&Save";
            btSave.Click += new EventHandler(btSave_Click);
            btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btClose.Image = ZenviTra.Properties.Resources.Closesmall;
            btClose.ImageAlign = ContentAlignment.MiddleLeft;
            btClose.Location = new Point(679, 480);
            btClose.Name = "btClose";
            btClose.Size = new Size(105, 30);
            btClose.TabIndex = 3;
            btClose.Text = "&Close";
            btClose.Click += new EventHandler(btClose_Click);
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(792, 520);
            Controls.Add(lbDetail);
            Controls.Add(dtGConfig);
            Controls.Add(lbValue);
            Controls.Add(tbValue);
            Controls.Add(btSave);
            Controls.Add(btClose);
            Name = "fProgramConfig";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Program Config (กำหนดค่าการใช้งานของโปรแกรม จะมีผลเฉพาะเครื่องนี้เท่านั้น)";
            Load += new EventHandler(fProgramConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(dtGConfig)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

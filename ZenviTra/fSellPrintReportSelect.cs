/*
 * Runs a modal dialog where the user picks a printer, a print type, a paper size and which parts
 * of a sales report to print. Load reads access rights and saved SELL defaults through myClass,
 * applies them to the controls, and fills the printer list from the installed printers. The
 * check-change and selection handlers keep iPaperSize and the visibility of dependent options in
 * step while the dialog is open. OK and Cancel only close the form with a result, and the caller
 * then reads the public controls and iPaperSize. myClass must be set before the form is shown,
 * because Load and both language buttons use it without a null check.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class fSellPrintReportSelect : Form
    {
        /// <summary>
        /// Shared application object that supplies access rights, saved defaults, the preview flag
        /// and language data. Nothing in this form creates it.
        /// </summary>
        public MyClass myClass;
        public ComboBox cbPrinter;
        private Label label2;
        private GroupBox groupBox2;
        private RadioButton rbPaper3;
        private RadioButton rbPaper1;
        private RadioButton rbPaper2;
        public CheckBox cbPrintPreview;
        private Button btOK;
        private Button btCancel;
        public CheckBox cbPrintOnlySelectItem;
        public CheckBox cbPrintSerialNumber;
        public CheckBox cbPrintProfit;
        public ComboBox cbPrintType;
        private Label label1;
        public CheckBox cbPrintBillNumber;
        public CheckBox cbPrintItemInBill;
        public CheckBox cbPrintSumTotalPriceByOfficer;
        public CheckBox cbPrintDocTime;
        private Button btEditLangPageNormal;
        private Button btEditLangPageSmallWidth3;
        public ComboBox cbPrintProfitType;
        public CheckBox cbPrintPayType;
        /// <summary>
        /// Paper size the caller reads after OK. The radio handlers and Load write it, and it is 0
        /// until Load runs.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// Used when SELL041 is absent. The value 2 leads to rbPaper3 and iPaperSize 3.
        /// </summary>
        private int iSellReportDefaultPrintPaper = 2;
        public long lLoginONumber = 0L;
        /// <summary>
        /// Filled in Load from the CanViewProfit right and read again by
        /// cbPrintTypeSelectedIndexChanged. It is false until Load runs, so a print type change
        /// before then hides the profit option.
        /// </summary>
        private bool m_bCanViewProfit = false;
        private bool m_bCanEditLanguage = false;
        private IContainer components = null;
        /// <summary>
        /// Saved SELL settings read in Load. For the checkbox settings only the value 1 checks the
        /// box. Print type and profit type are combo indexes instead.
        /// </summary>
        private int iSellReportPrintOnlySelectItem = 0;
        private int iSellReportPrintSerialNumber = 0;
        private int iSellReportPrintProfit = 0;
        private int iSellReportPrintType = 0;
        private int iSellReportPrintSumTotalPriceByOfficer = 0;
        private int iSellReportPrintProfitType = 0;

        public fSellPrintReportSelect()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// btCancel also carries DialogResult.Cancel from InitializeComponent, so a modal caller
        /// sees Cancel as the result.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the language editor for the normal-page report texts and waits until it closes.
        /// Nothing is read back from the editor here.
        /// </summary>
        private void btEditLangPageNormal_Click(object sender, EventArgs e)
        {
            fLanguageEditor editor = new fLanguageEditor();
            // fSellDetail is created only to supply default texts and the language file name. It
            // is never shown.
            fSellDetail detail = new fSellDetail();
            editor.myClass = this.myClass;
            detail.myClass = this.myClass;
            this.myClass.InitLangDataSet(editor.LangDataSet);
            detail.LoadPrintReportDefaultLang(2, editor.LangDataSet);
            // Snapshot the built-in texts before the saved file overlays them, so the editor keeps
            // unmixed defaults. Mode 2 loads the normal page texts and mode 1 the 3-inch texts.
            editor.DefaultLangDataSet = editor.LangDataSet.Copy();
            this.myClass.LoadLangDataSetFromFile(editor.LangDataSet, detail.m_strLangReportPageNormalFileName);
            // The editor is given the same file name the texts were just loaded from.
            editor.m_strLangFileName = detail.m_strLangReportPageNormalFileName;
            editor.lbDetail.Text = "Sell Print Report Page Normal";
            editor.ShowDialog();
        }

        /// <summary>
        /// Same steps as btEditLangPageNormal_Click, but mode 1 and the 3-inch file name select the
        /// small-width report texts.
        /// </summary>
        private void btEditLangPageSmallWidth3_Click(object sender, EventArgs e)
        {
            fLanguageEditor editor = new fLanguageEditor();
            fSellDetail detail = new fSellDetail();
            editor.myClass = this.myClass;
            detail.myClass = this.myClass;
            this.myClass.InitLangDataSet(editor.LangDataSet);
            detail.LoadPrintReportDefaultLang(1, editor.LangDataSet);
            editor.DefaultLangDataSet = editor.LangDataSet.Copy();
            this.myClass.LoadLangDataSetFromFile(editor.LangDataSet, detail.m_strLangReportPageSmallWidth3FileName);
            editor.m_strLangFileName = detail.m_strLangReportPageSmallWidth3FileName;
            editor.lbDetail.Text = "Sell Print Report Page Small Width 3\"";
            editor.ShowDialog();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. The caller then reads the public
            // controls and iPaperSize.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The profit type choice is visible only while cost and profit are checked.
        /// cbPrintTypeSelectedIndexChanged can hide it again on its own.
        /// </summary>
        private void cbPrintProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbPrintProfit.Checked)
            {
                this.cbPrintProfitType.Visible = true;
            }
            else
            {
                this.cbPrintProfitType.Visible = false;
            }
        }

        /// <summary>
        /// A user's choice and the SelectedIndex assignment in Load both reach the shared
        /// visibility logic through this handler.
        /// </summary>
        private void cbPrintType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cbPrintTypeSelectedIndexChanged();
        }

        /// <summary>
        /// Cost and profit are offered only when the user may view profit and print type 0
        /// (averaged prices) is selected. When hidden, the profit type choice is hidden too.
        /// </summary>
        private void cbPrintTypeSelectedIndexChanged()
        {
            if (this.m_bCanViewProfit)
            {
                if (this.cbPrintType.SelectedIndex == 0)
                {
                    // Print type 0 only shows and enables the profit box. cbPrintProfitType stays
                    // as cbPrintProfit_CheckedChanged last left it.
                    this.cbPrintProfit.Enabled = true;
                    this.cbPrintProfit.Visible = true;
                }
                else
                {
                    this.cbPrintProfit.Enabled = false;
                    this.cbPrintProfit.Visible = false;
                    this.cbPrintProfitType.Visible = false;
                }
            }
            else
            {
                this.cbPrintProfit.Enabled = false;
                this.cbPrintProfit.Visible = false;
                this.cbPrintProfitType.Visible = false;
            }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Steps run in a fixed order. Radio and detail defaults come first, then access rights,
        /// then saved settings, and the print type comes last because its handler depends on the
        /// profit right.
        /// </summary>
        private void fSellPrintReportSelect_Load(object sender, EventArgs e)
        {
            int iPrinterIndex = 0;
            long lValue = 0L;
            decimal dValue;
            string strValue;
            this.rbPaper1.Enabled = true;
            // rbPaper2 is disabled, so the user cannot pick the 9 x 5.5 size in this dialog.
            this.rbPaper2.Enabled = false;
            // The form has just loaded, so rbPaper3 goes from unchecked to checked. This fires
            // rbPaper3_CheckedChanged, which sets iPaperSize to 3 and shows the detail checkboxes
            // before the saved paper setting is applied.
            this.rbPaper3.Checked = true;
            // Bill number, items and time start checked on every load. They have no saved setting.
            this.cbPrintBillNumber.Checked = true;
            this.cbPrintItemInBill.Checked = true;
            this.cbPrintDocTime.Checked = true;
            this.m_bCanViewProfit = this.myClass.GetAccessLevelAllow("CanViewProfit");
            this.m_bCanEditLanguage = this.myClass.GetAccessLevelAllow("EditLanguage");
            // Both Lang buttons start hidden in InitializeComponent. Without the EditLanguage
            // right they stay hidden.
            if (this.m_bCanEditLanguage)
            {
                this.btEditLangPageSmallWidth3.Visible = true;
                this.btEditLangPageNormal.Visible = true;
            }
            // When a key is missing, the field keeps its initializer. Only the whole-number output
            // is used.
            if (this.myClass.GetDefaultProperty("SELL041", out lValue, out dValue, out strValue))
            {
                this.iSellReportDefaultPrintPaper = (int) lValue;
            }
            if (this.myClass.GetDefaultProperty("SELL042", out lValue, out dValue, out strValue))
            {
                this.iSellReportPrintOnlySelectItem = (int) lValue;
            }
            if (this.myClass.GetDefaultProperty("SELL043", out lValue, out dValue, out strValue))
            {
                this.iSellReportPrintSerialNumber = (int) lValue;
            }
            if (this.myClass.GetDefaultProperty("SELL044", out lValue, out dValue, out strValue))
            {
                this.iSellReportPrintProfit = (int) lValue;
            }
            if (this.myClass.GetDefaultProperty("SELL056", out lValue, out dValue, out strValue))
            {
                this.iSellReportPrintType = (int) lValue;
            }
            if (this.myClass.GetDefaultProperty("SELL062", out lValue, out dValue, out strValue))
            {
                this.iSellReportPrintSumTotalPriceByOfficer = (int) lValue;
            }
            if (this.myClass.GetDefaultProperty("SELL069", out lValue, out dValue, out strValue))
            {
                this.iSellReportPrintProfitType = (int) lValue;
            }
            // Saved values 1 and 2 both map to rbPaper3 because rbPaper2 is disabled. Any other
            // value keeps the rbPaper3 choice made above. iPaperSize uses 1 = 3-inch, 2 = 9 x 5.5
            // and 3 = 9 x 11.
            if (this.iSellReportDefaultPrintPaper == 0)
            {
                // Example: a saved SELL041 of 0 checks rbPaper1. This unchecks rbPaper3, whose
                // handler hides the bill number, item, time, serial and pay type boxes, and leaves
                // iPaperSize at 1.
                this.rbPaper1.Checked = true;
                this.iPaperSize = 1;
            }
            else if (this.iSellReportDefaultPrintPaper == 1)
            {
                this.rbPaper3.Checked = true;
                this.iPaperSize = 3;
            }
            else if (this.iSellReportDefaultPrintPaper == 2)
            {
                this.rbPaper3.Checked = true;
                this.iPaperSize = 3;
            }
            // Only 1 checks the box. A saved 0 or any other value leaves it unchecked, as
            // InitializeComponent created it.
            if (this.iSellReportPrintOnlySelectItem == 1)
            {
                this.cbPrintOnlySelectItem.Checked = true;
            }
            if (this.iSellReportPrintSerialNumber == 1)
            {
                this.cbPrintSerialNumber.Checked = true;
            }
            // Checking this fires cbPrintProfit_CheckedChanged, which shows cbPrintProfitType. A
            // non-zero print type set below hides it again.
            if (this.iSellReportPrintProfit == 1)
            {
                this.cbPrintProfit.Checked = true;
            }
            if (this.iSellReportPrintSumTotalPriceByOfficer == 1)
            {
                this.cbPrintSumTotalPriceByOfficer.Checked = true;
            }
            // This runs after rbPaper3 was checked above, so it overrides the visibility that
            // handler just gave the serial box.
            if (!this.myClass.bCanUseSerial)
            {
                this.cbPrintSerialNumber.Visible = false;
            }
            // Sets the starting profit state from the access right. The SelectedIndex assignment
            // below applies the print type on top of it. For example, with the right granted and a
            // saved type of 1, the box ends hidden and disabled.
            if (this.m_bCanViewProfit)
            {
                this.cbPrintProfit.Enabled = true;
                this.cbPrintProfit.Visible = true;
            }
            else
            {
                this.cbPrintProfit.Enabled = false;
                this.cbPrintProfit.Visible = false;
            }
            // This fires cbPrintTypeSelectedIndexChanged, so it must come after m_bCanViewProfit
            // is read. The combo has two items, and a saved value outside 0..1 throws
            // ArgumentOutOfRangeException. The same limit applies to cbPrintProfitType.
            this.cbPrintType.SelectedIndex = this.iSellReportPrintType;
            this.cbPrintProfitType.SelectedIndex = this.iSellReportPrintProfitType;
            PrinterSettings settings = new PrinterSettings();
            iPrinterIndex = 0;
            // iPrinterIndex stays equal to the item's index because items are added in the same order. With
            // no installed printers, nothing is selected and SelectedIndex stays -1. The same
            // PrinterSettings is reused, and IsDefaultPrinter tests whichever name was set last.
            foreach (string strPrinterName in PrinterSettings.InstalledPrinters)
            {
                this.cbPrinter.Items.Add(strPrinterName);
                settings.PrinterName = strPrinterName;
                if (settings.IsDefaultPrinter)
                {
                    this.cbPrinter.SelectedIndex = iPrinterIndex;
                }
                iPrinterIndex++;
            }
            // The preview default comes from a flag on myClass, not from a SELL key. When the flag
            // is false, the box keeps its unchecked designer state.
            if (this.myClass.m_bShowPrintPreviewBeforePrint)
            {
                this.cbPrintPreview.Checked = true;
            }
        }

        /// <summary>
        /// Builds the layout. The Lang buttons and cbPrintProfitType start hidden. cbPrintPayType
        /// starts checked and nothing else in this form changes it. btCancel carries
        /// DialogResult.Cancel, and the Load handler is wired here. Each combo gets two items in a
        /// fixed order, so SELL056 and SELL069 are indexes 0 or 1 into them.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbPrinter = new ComboBox();
            this.label2 = new Label();
            this.groupBox2 = new GroupBox();
            this.btEditLangPageNormal = new Button();
            this.btEditLangPageSmallWidth3 = new Button();
            this.rbPaper3 = new RadioButton();
            this.rbPaper1 = new RadioButton();
            this.rbPaper2 = new RadioButton();
            this.cbPrintSerialNumber = new CheckBox();
            this.cbPrintOnlySelectItem = new CheckBox();
            this.cbPrintPreview = new CheckBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.cbPrintProfit = new CheckBox();
            this.cbPrintType = new ComboBox();
            this.label1 = new Label();
            this.cbPrintBillNumber = new CheckBox();
            this.cbPrintItemInBill = new CheckBox();
            this.cbPrintSumTotalPriceByOfficer = new CheckBox();
            this.cbPrintDocTime = new CheckBox();
            this.cbPrintProfitType = new ComboBox();
            this.cbPrintPayType = new CheckBox();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.cbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrinter.DropDownWidth = 0x68;
            this.cbPrinter.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrinter.ForeColor = Color.Brown;
            this.cbPrinter.Location = new Point(0xef, 9);
            this.cbPrinter.MaxDropDownItems = 10;
            this.cbPrinter.MaxLength = 9;
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new Size(560, 0x18);
            this.cbPrinter.TabIndex = 1;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xdd, 0x17);
            this.label2.TabIndex = 0;
            this.label2.Text = "เลือกเครื่องพิมพ์ (Se&lect Printer)";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.btEditLangPageNormal);
            this.groupBox2.Controls.Add(this.btEditLangPageSmallWidth3);
            this.groupBox2.Controls.Add(this.rbPaper3);
            this.groupBox2.Controls.Add(this.rbPaper1);
            this.groupBox2.Controls.Add(this.rbPaper2);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.groupBox2.Location = new Point(15, 0x48);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x199, 0x7a);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " เลือกขนาดกระดาษ ";
            this.btEditLangPageNormal.BackColor = Color.Tan;
            this.btEditLangPageNormal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btEditLangPageNormal.Location = new Point(0x156, 0x33);
            this.btEditLangPageNormal.Name = "btEditLangPageNormal";
            this.btEditLangPageNormal.Size = new Size(0x37, 0x33);
            this.btEditLangPageNormal.TabIndex = 4;
            this.btEditLangPageNormal.Text = "Lang";
            this.btEditLangPageNormal.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEditLangPageNormal.UseVisualStyleBackColor = false;
            this.btEditLangPageNormal.Visible = false;
            this.btEditLangPageNormal.Click += new EventHandler(this.btEditLangPageNormal_Click);
            this.btEditLangPageSmallWidth3.BackColor = Color.Tan;
            this.btEditLangPageSmallWidth3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btEditLangPageSmallWidth3.Location = new Point(0x156, 0x1a);
            this.btEditLangPageSmallWidth3.Name = "btEditLangPageSmallWidth3";
            this.btEditLangPageSmallWidth3.Size = new Size(0x37, 0x18);
            this.btEditLangPageSmallWidth3.TabIndex = 3;
            this.btEditLangPageSmallWidth3.Text = "Lang";
            this.btEditLangPageSmallWidth3.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEditLangPageSmallWidth3.UseVisualStyleBackColor = false;
            this.btEditLangPageSmallWidth3.Visible = false;
            this.btEditLangPageSmallWidth3.Click += new EventHandler(this.btEditLangPageSmallWidth3_Click);
            this.rbPaper3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.rbPaper3.Location = new Point(0x1b, 0x4e);
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.Size = new Size(160, 0x18);
            this.rbPaper3.TabIndex = 2;
            this.rbPaper3.Text = "&Z ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper3.CheckedChanged += new EventHandler(this.rbPaper3_CheckedChanged);
            this.rbPaper1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.rbPaper1.Location = new Point(0x1b, 0x1a);
            this.rbPaper1.Name = "rbPaper1";
            this.rbPaper1.Size = new Size(0x135, 0x18);
            this.rbPaper1.TabIndex = 0;
            this.rbPaper1.Text = "&X ) ขนาดเล็ก (กว้าง 3 นิ้ว) [พิมพ์เฉพาะรายงานสรุปเท่านั้น]";
            this.rbPaper1.CheckedChanged += new EventHandler(this.rbPaper1_CheckedChanged);
            this.rbPaper2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.rbPaper2.Location = new Point(0x1b, 0x33);
            this.rbPaper2.Name = "rbPaper2";
            this.rbPaper2.Size = new Size(160, 0x18);
            this.rbPaper2.TabIndex = 1;
            this.rbPaper2.Text = "&Y ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper2.CheckedChanged += new EventHandler(this.rbPaper2_CheckedChanged);
            this.cbPrintSerialNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintSerialNumber.Location = new Point(430, 200);
            this.cbPrintSerialNumber.Name = "cbPrintSerialNumber";
            this.cbPrintSerialNumber.Size = new Size(0x169, 0x18);
            this.cbPrintSerialNumber.TabIndex = 10;
            this.cbPrintSerialNumber.Text = "Print Serial N&umber";
            this.cbPrintOnlySelectItem.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintOnlySelectItem.Location = new Point(430, 0x4b);
            this.cbPrintOnlySelectItem.Name = "cbPrintOnlySelectItem";
            this.cbPrintOnlySelectItem.Size = new Size(0x169, 0x18);
            this.cbPrintOnlySelectItem.TabIndex = 5;
            this.cbPrintOnlySelectItem.Text = "Print Onl&y Select Item (พิมพ์รายงานเฉพาะรายการที่เลือก)";
            this.cbPrintPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbPrintPreview.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintPreview.Location = new Point(15, 0x10d);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new Size(0xed, 0x1b);
            this.cbPrintPreview.TabIndex = 13;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Image = Properties.Resources.OKsmall;
            this.btOK.Location = new Point(590, 0x108);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(100, 0x20);
            this.btOK.TabIndex = 14;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.BackColor = Color.Pink;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = Properties.Resources.Cancelsmall;
            this.btCancel.Location = new Point(0x2b8, 0x108);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x67, 0x20);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.cbPrintProfit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintProfit.Location = new Point(0x11, 0xc8);
            this.cbPrintProfit.Name = "cbPrintProfit";
            this.cbPrintProfit.Size = new Size(0x199, 0x18);
            this.cbPrintProfit.TabIndex = 11;
            this.cbPrintProfit.Text = "&Print Cost and Profit (พิมพ์ ต้นทุนและกำไรในรายงาน)";
            this.cbPrintProfit.CheckedChanged += new EventHandler(this.cbPrintProfit_CheckedChanged);
            this.cbPrintType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrintType.DropDownWidth = 0x68;
            this.cbPrintType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintType.ForeColor = Color.Brown;
            this.cbPrintType.Items.AddRange(new object[] { "พิมพ์แบบแสดงราคาขายเฉลี่ย ที่หักส่วนลด/ส่วนเพิ่มและภาษีมูลค่าเพิ่มแล้ว", "พิมพ์แบบแสดงราคาขายตามใบขายแต่ละบรรทัด ที่ยังไม่ได้เอาส่วนลด/ส่วนเพิ่มท้ายบิลและภาษีมาเฉลี่ย" });
            this.cbPrintType.Location = new Point(0xef, 0x27);
            this.cbPrintType.MaxDropDownItems = 10;
            this.cbPrintType.MaxLength = 9;
            this.cbPrintType.Name = "cbPrintType";
            this.cbPrintType.Size = new Size(560, 0x18);
            this.cbPrintType.TabIndex = 3;
            this.cbPrintType.SelectedIndexChanged += new EventHandler(this.cbPrintType_SelectedIndexChanged);
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(14, 0x27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xdb, 0x17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Print T&ype (ประเภทการพิมพ์)";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.cbPrintBillNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintBillNumber.Location = new Point(430, 100);
            this.cbPrintBillNumber.Name = "cbPrintBillNumber";
            this.cbPrintBillNumber.Size = new Size(0x169, 0x18);
            this.cbPrintBillNumber.TabIndex = 6;
            this.cbPrintBillNumber.Text = "Print &Bill Number (พิมพ์ เลขที่บิล)";
            this.cbPrintItemInBill.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintItemInBill.Location = new Point(430, 0x7d);
            this.cbPrintItemInBill.Name = "cbPrintItemInBill";
            this.cbPrintItemInBill.Size = new Size(0x169, 0x18);
            this.cbPrintItemInBill.TabIndex = 7;
            this.cbPrintItemInBill.Text = "Print &Item In Bill (พิมพ์รายละเอียดสินค้าและบริการในใบขาย)";
            this.cbPrintSumTotalPriceByOfficer.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintSumTotalPriceByOfficer.Location = new Point(430, 150);
            this.cbPrintSumTotalPriceByOfficer.Name = "cbPrintSumTotalPriceByOfficer";
            this.cbPrintSumTotalPriceByOfficer.Size = new Size(0x169, 0x18);
            this.cbPrintSumTotalPriceByOfficer.TabIndex = 8;
            this.cbPrintSumTotalPriceByOfficer.Text = "Print &Total Price by Sales (พิมพ์ยอดขายแยกตามพนักงานขาย)";
            this.cbPrintDocTime.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintDocTime.Location = new Point(430, 0xaf);
            this.cbPrintDocTime.Name = "cbPrintDocTime";
            this.cbPrintDocTime.Size = new Size(0x169, 0x18);
            this.cbPrintDocTime.TabIndex = 9;
            this.cbPrintDocTime.Text = "Print &Document Time (พิมพ์เวลาขาย)";
            this.cbPrintProfitType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrintProfitType.DropDownWidth = 0x68;
            this.cbPrintProfitType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintProfitType.ForeColor = Color.Brown;
            this.cbPrintProfitType.Items.AddRange(new object[] { "พิมพ์ ต้นทุนรวม VAT และ กำไรก่อนหัก VAT", "พิมพ์ ต้นทุนก่อน VAT และ กำไรหลังหัก VAT" });
            this.cbPrintProfitType.Location = new Point(15, 0xe1);
            this.cbPrintProfitType.MaxDropDownItems = 10;
            this.cbPrintProfitType.MaxLength = 9;
            this.cbPrintProfitType.Name = "cbPrintProfitType";
            this.cbPrintProfitType.Size = new Size(0x19b, 0x18);
            this.cbPrintProfitType.TabIndex = 12;
            this.cbPrintProfitType.Visible = false;
            this.cbPrintPayType.Checked = true;
            this.cbPrintPayType.CheckState = CheckState.Checked;
            this.cbPrintPayType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPrintPayType.Location = new Point(430, 0xe1);
            this.cbPrintPayType.Name = "cbPrintPayType";
            this.cbPrintPayType.Size = new Size(0x169, 0x18);
            this.cbPrintPayType.TabIndex = 0x10;
            this.cbPrintPayType.Text = "Print Pay Type (พิมพ์วิธีการชำระเงิน)";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            base.ClientSize = new Size(0x32b, 0x134);
            base.Controls.Add(this.cbPrintPayType);
            base.Controls.Add(this.cbPrintProfitType);
            base.Controls.Add(this.cbPrintDocTime);
            base.Controls.Add(this.cbPrintSumTotalPriceByOfficer);
            base.Controls.Add(this.cbPrintItemInBill);
            base.Controls.Add(this.cbPrintBillNumber);
            base.Controls.Add(this.cbPrintType);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cbPrintProfit);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.cbPrintPreview);
            base.Controls.Add(this.cbPrintOnlySelectItem);
            base.Controls.Add(this.cbPrintSerialNumber);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.cbPrinter);
            base.Controls.Add(this.label2);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "fSellPrintReportSelect";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sell Print Report Select (พิมพ์รายงานการขายสินค้า)";
            base.Load += new EventHandler(this.fSellPrintReportSelect_Load);
            this.groupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs on check and uncheck alike. For this reason Load assigns iPaperSize itself after
        /// setting a radio, so the stored size does not depend on which handler fired last.
        /// </summary>
        private void rbPaper1_CheckedChanged(object sender, EventArgs e)
        {
            this.iPaperSize = 1;
        }

        /// <summary>
        /// Sets 2 on any change of rbPaper2's state.
        /// </summary>
        private void rbPaper2_CheckedChanged(object sender, EventArgs e)
        {
            this.iPaperSize = 2;
        }

        /// <summary>
        /// Runs on both checking and unchecking, so it sets 3 either way. The bill number, item,
        /// time, serial and pay type boxes are shown only while rbPaper3 is checked, which means
        /// only for the 9 x 11 size.
        /// </summary>
        private void rbPaper3_CheckedChanged(object sender, EventArgs e)
        {
            this.iPaperSize = 3;
            if (this.rbPaper3.Checked)
            {
                this.cbPrintBillNumber.Visible = true;
                this.cbPrintItemInBill.Visible = true;
                this.cbPrintDocTime.Visible = true;
                this.cbPrintSerialNumber.Visible = true;
                this.cbPrintPayType.Visible = true;
            }
            else
            {
                this.cbPrintBillNumber.Visible = false;
                this.cbPrintItemInBill.Visible = false;
                this.cbPrintDocTime.Visible = false;
                this.cbPrintSerialNumber.Visible = false;
                this.cbPrintPayType.Visible = false;
            }
        }

        /// <summary>
        /// Compares the raw key code in WParam rather than keyData, so Escape still closes the
        /// dialog when a modifier key is held.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x1b is the Escape key code. Escape closes the dialog without OK, so a modal caller
            // gets Cancel.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

/*
 * Shows a modal print-options dialog for the repair customer receive list. On load it reads a
 * stored default to pre-tick the comment box, fixes the paper choice to 9 x 11, fills the printer
 * list from the installed printers with the system default selected, and copies the shared
 * print-preview flag. The caller must set myClass before the form loads, then reads the public
 * controls after ShowDialog returns OK. Only the OK button sets the result to OK; Cancel, Escape
 * and closing the window all end the dialog without it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ZenviTra
{
    public class fRepairCustomerReceiveListPrintSelect : System.Windows.Forms.Form
    {
        public MyClass myClass;

        private System.Windows.Forms.GroupBox gbPaperSize;
        public System.Windows.Forms.RadioButton rbPaper3Inch;
        public System.Windows.Forms.RadioButton rbPaper9x11;
        public System.Windows.Forms.RadioButton rbPaper9x55;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbSelectPrinter;
        public System.Windows.Forms.ComboBox cbPrinter;
        public System.Windows.Forms.CheckBox cbPrintComment;
        /// <summary>
        /// Stored comment-print default; it stays 0 when the property lookup fails, so only a
        /// stored value of exactly 1 ticks cbPrintComment.
        /// </summary>
        public int iRepairReceiveListPrintComment = 0;
        private System.ComponentModel.IContainer components = null;

        public fRepairCustomerReceiveListPrintSelect()
        {
            InitializeComponent();
        }

        private void fRepairCustomerReceiveListPrintSelect_Load(object sender, System.EventArgs e)
        {
            // variable declartion
            long lReturnInt = 0;
            decimal dcReturnDecimal;
            dcReturnDecimal = new decimal();
            string strReturnString = "";
            int i = 0;
            // end variable declartion

            // load default property
            if (myClass.GetDefaultProperty("REPAIR011", out lReturnInt, out dcReturnDecimal, out strReturnString))
            {
                // The stored value comes back as a long and is narrowed to int before the
                // comparison below.
                iRepairReceiveListPrintComment = (int)lReturnInt;
            }
            // end load default property

            if (iRepairReceiveListPrintComment == 1)
            {
                cbPrintComment.Checked = true;
            }

            // The 3-inch and 9 x 5.5 buttons are disabled in InitializeComponent, so 9 x 11 is the
            // only paper size the user can end up with.
            rbPaper9x11.Checked = true;

            // load printer form system
            PrinterSettings settings = new PrinterSettings();
            // i tracks the index each printer receives in cbPrinter, so it must advance exactly
            // once per Add to keep SelectedIndex pointing at the right entry.
            i = 0;
            foreach (String sPrinter in PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(sPrinter);
                // One PrinterSettings object is reused; naming each printer in turn lets
                // IsDefaultPrinter test it. If no installed printer is the default, SelectedIndex
                // stays -1, and with no printers installed the list is empty.
                settings.PrinterName = sPrinter;
                if (settings.IsDefaultPrinter)
                {
                    cbPrinter.SelectedIndex = i;
                }
                i += 1;

            }
            // end load printer form system
            if (myClass.m_bShowPrintPreviewBeforePrint)
            {
                cbPrintPreview.Checked = true;
            }
        }
  
        /// <summary>
        /// Escape is caught here, before the focused control sees it, so it closes the form from
        /// any control; returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Close the form when esc is pressed
            if (msg.WParam.ToInt32() == (int)Keys.Escape) { Close(); return true; }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();	
        }
        
        private void btOK_Click(object sender, System.EventArgs e)
        {
            // The caller checks for OK after ShowDialog; Close then ends the modal loop.
            DialogResult = DialogResult.OK;

            Close();	
        }

        /// <summary>
        /// Enter only moves focus to OK, so a second Enter presses it; the handlers for the other
        /// options below behave the same way.
        /// </summary>
        private void cbPrinter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void cbPrintPreview_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void rbPaper3Inch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void rbPaper9x55_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void rbPaper9x11_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void cbPrintComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        /// <summary>
        /// Releases the designer's component container when disposing explicitly; base.Dispose runs
        /// in both cases.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.gbPaperSize = new System.Windows.Forms.GroupBox();
            this.rbPaper3Inch = new System.Windows.Forms.RadioButton();
            this.rbPaper9x11 = new System.Windows.Forms.RadioButton();
            this.rbPaper9x55 = new System.Windows.Forms.RadioButton();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbSelectPrinter = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.cbPrintComment = new System.Windows.Forms.CheckBox();
            this.gbPaperSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPaperSize
            // 
            this.gbPaperSize.Controls.Add(this.rbPaper3Inch);
            this.gbPaperSize.Controls.Add(this.rbPaper9x11);
            this.gbPaperSize.Controls.Add(this.rbPaper9x55);
            this.gbPaperSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.gbPaperSize.Location = new System.Drawing.Point(12, 70);
            this.gbPaperSize.Name = "gbPaperSize";
            this.gbPaperSize.Size = new System.Drawing.Size(237, 116);
            this.gbPaperSize.TabIndex = 2;
            this.gbPaperSize.TabStop = false;
            this.gbPaperSize.Text = " เลือกขนาดกระดาษ ที่ใช้พิพม์ ";
            // 
            // rbPaper3Inch
            // 
            this.rbPaper3Inch.Enabled = false;
            this.rbPaper3Inch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.rbPaper3Inch.Location = new System.Drawing.Point(34, 25);
            this.rbPaper3Inch.Name = "rbPaper3Inch";
            this.rbPaper3Inch.Size = new System.Drawing.Size(160, 24);
            this.rbPaper3Inch.TabIndex = 3;
            this.rbPaper3Inch.Text = "&1 ) ขนาดเล็ก (กว้าง 3 นิ้ว)";
            this.rbPaper3Inch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper3Inch_KeyPress);
            // 
            // rbPaper9x11
            // 
            this.rbPaper9x11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.rbPaper9x11.Location = new System.Drawing.Point(34, 81);
            this.rbPaper9x11.Name = "rbPaper9x11";
            this.rbPaper9x11.Size = new System.Drawing.Size(160, 24);
            this.rbPaper9x11.TabIndex = 2;
            this.rbPaper9x11.Text = "&3 ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper9x11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper9x11_KeyPress);
            // 
            // rbPaper9x55
            // 
            this.rbPaper9x55.Enabled = false;
            this.rbPaper9x55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.rbPaper9x55.Location = new System.Drawing.Point(34, 53);
            this.rbPaper9x55.Name = "rbPaper9x55";
            this.rbPaper9x55.Size = new System.Drawing.Size(160, 24);
            this.rbPaper9x55.TabIndex = 1;
            this.rbPaper9x55.Text = "&2 ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper9x55.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper9x55_KeyPress);
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(12, 198);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(277, 27);
            this.cbPrintPreview.TabIndex = 4;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.cbPrintPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintPreview_KeyPress);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(292, 198);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 32);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(398, 198);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbSelectPrinter
            // 
            this.lbSelectPrinter.BackColor = System.Drawing.Color.Transparent;
            this.lbSelectPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.lbSelectPrinter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSelectPrinter.Location = new System.Drawing.Point(12, 9);
            this.lbSelectPrinter.Name = "lbSelectPrinter";
            this.lbSelectPrinter.Size = new System.Drawing.Size(413, 23);
            this.lbSelectPrinter.TabIndex = 0;
            this.lbSelectPrinter.Text = "เลือกเครื่องพิมพ์ (&Select Printer)";
            this.lbSelectPrinter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.DropDownWidth = 104;
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.cbPrinter.ForeColor = System.Drawing.Color.Brown;
            this.cbPrinter.Location = new System.Drawing.Point(12, 35);
            this.cbPrinter.MaxDropDownItems = 10;
            this.cbPrinter.MaxLength = 9;
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(489, 24);
            this.cbPrinter.TabIndex = 1;
            this.cbPrinter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrinter_KeyPress);
            // 
            // cbPrintComment
            // 
            this.cbPrintComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.cbPrintComment.Location = new System.Drawing.Point(255, 73);
            this.cbPrintComment.Name = "cbPrintComment";
            this.cbPrintComment.Size = new System.Drawing.Size(247, 24);
            this.cbPrintComment.TabIndex = 3;
            this.cbPrintComment.Text = "Print Co&mment";
            this.cbPrintComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintComment_KeyPress);
            // 
            // fRepairCustomerReceiveListPrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGreen;
            this.ClientSize = new System.Drawing.Size(514, 242);
            this.Controls.Add(this.cbPrintComment);
            this.Controls.Add(this.gbPaperSize);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbSelectPrinter);
            this.Controls.Add(this.cbPrinter);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(530, 280);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 280);
            this.Name = "fRepairCustomerReceiveListPrintSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Repair Customer Receive List Print Select";
            this.Load += new System.EventHandler(this.fRepairCustomerReceiveListPrintSelect_Load);
            this.gbPaperSize.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

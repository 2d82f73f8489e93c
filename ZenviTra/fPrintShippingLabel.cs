/*
 * Keeps a grid-bound list of label rows and prints them as a run of labels across one or more
 * pages. The constructor builds the one DataTable "Label" in LabelDataSet, Load binds dtG01 to it,
 * and Number is the only column the user can edit. btPrint_Click resets three progress fields,
 * then PrintDocument calls PD_PrintPageShippingLabel once per page. Each call resumes from those
 * fields: m_iCountRowLabel is the next grid row to load and m_lNumberLeft is how many labels the
 * current row still owes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Prints shipping labels (Data > Label Printing > Print Shipping Label, and fSellDetail's
    /// button, which fills LabelDataSet with the customers of the selected bills first): each row
    /// of LabelDataSet (customer name, address, phone, the bill's comment) prints Number labels,
    /// from the label cell tbStartAt on. Add opens the customer list (fCustomer iMode 2), which
    /// adds the customers or shipping addresses picked.
    /// </summary>
    public partial class fPrintShippingLabel : Form
    {
        /// <summary>
        /// Only passed on to fCustomer and fPrinterSelect; lLoginONumber goes only to fCustomer.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet LabelDataSet = new DataSet();

        /// <summary>The label sheet in cm: A4, 2 labels across, 5 down.</summary>
        public float m_fPageWidth = 21.0F;
        public float m_fPageHeight = 29.7F;
        public float m_fMarginsLeft = 0.29F;
        public float m_fMarginsTop = 0.4F;
        public float m_fGapWidth = 0.2F;
        public float m_fGapHeight = 0.0F;
        public float m_fLabelWidth = 10.1F;
        public float m_fLabelHeight = 5.7F;
        public float m_fFontsSize = 14.0F;
        /// <summary>
        /// Print progress kept across PrintPage calls; btPrint_Click must reset these before each
        /// print job or a new job resumes where the last one stopped.
        /// </summary>
        private int m_iCountRowLabel = 0;
        private long m_lNumberLeft = 0;
        private bool m_bFirstPage = true;

        public fPrintShippingLabel()
        {
            InitializeComponent();
            // The column names here are the keys the grid setup and the page drawing look up, so
            // renaming one means changing it in both places.
            DataTable dt = new DataTable("Label");
            LabelDataSet.Tables.Add(dt);
            dt.Columns.Add("Number", typeof(int));
            dt.Columns.Add("CustomerNumber", typeof(int));
            dt.Columns.Add("CustomerName", typeof(string));
            dt.Columns.Add("CustomerAddress", typeof(string));
            dt.Columns.Add("CustomerTel", typeof(string));
            dt.Columns.Add("SellComment", typeof(string));
        }

        private void fPrintShippingLabel_Load(object sender, EventArgs e)
        {
            // RetrieveStructure builds the grid columns from the Label table, so the column
            // lookups below work only after it has run.
            dtG01.SetDataBinding(LabelDataSet, "Label");
            dtG01.RetrieveStructure();
            foreach (DataColumn dc in LabelDataSet.Tables["Label"].Columns)
            {
                // Only Number (labels per row) can be typed into; all other columns are read-only.
                dtG01.RootTable.Columns[dc.ColumnName].EditType = dc.ColumnName == "Number" ? Janus.Windows.GridEX.EditType.TextBox : Janus.Windows.GridEX.EditType.NoEdit;
            }
            dtG01.RootTable.Columns["CustomerNumber"].Visible = false;
            dtG01.RootTable.Columns["Number"].Caption = "จำนวน";
            dtG01.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
            dtG01.RootTable.Columns["CustomerAddress"].Caption = "ที่อยู่";
            dtG01.RootTable.Columns["CustomerTel"].Caption = "โทร.";
            dtG01.RootTable.Columns["SellComment"].Caption = "หมายเหตุ";
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            // With the default sizes this is 2 × 5 = 10.
            lbNumLabelPerPage.Text = (NumLabelAcross() * NumLabelDown()).ToString() + " ดวง / หน้า";
            CalTotalNumLabel();
            this.WindowState = FormWindowState.Maximized;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from whichever control has focus and is reported as handled.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sums Number over the rows as the grid shows them, so rows hidden from the grid are not
        /// counted.
        /// </summary>
        public void CalTotalNumLabel()
        {
            long lTotal = 0;
            for (int i = 0; i < dtG01.RowCount; i++)
            {
                lTotal += Convert.ToInt32(dtG01.GetRow(i).Cells["Number"].Value);
            }
            lbTotalNumLabel.Text = lTotal.ToString() + " ดวง";
        }

        private void dtG01_CellEdited(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Commits the typed value to the bound Label row before the total is recomputed.
            dtG01.UpdateData();
            CalTotalNumLabel();
        }

        private int NumLabelAcross()
        {
            // Each label after the first needs one gap, hence + gap on top. Default: (21.0 − 0.29
            // + 0.2) / (10.1 + 0.2) = 20.91 / 10.3 = 2.03, truncated to 2.
            return (int)((m_fPageWidth - m_fMarginsLeft + m_fGapWidth) / (m_fLabelWidth + m_fGapWidth));
        }

        private int NumLabelDown()
        {
            // Default: (29.7 − 0.4 + 0) / (5.7 + 0) = 5.14, truncated to 5.
            return (int)((m_fPageHeight - m_fMarginsTop + m_fGapHeight) / (m_fLabelHeight + m_fGapHeight));
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // The picker is modal, so it has closed and added its rows before the total is
            // recomputed.
            AddFromCustomer();
            CalTotalNumLabel();
        }

        /// <summary>The customer picker (fCustomer iMode 2): fPrintShippingLabel.CustomerPicker.cs.</summary>
        partial void AddFromCustomer();

        private void btDelete_Click(object sender, EventArgs e)
        {
            // DataRow objects are collected first and removed afterwards, because removing while
            // indexing by position would shift the indexes of the later selected rows.
            List<DataRow> rows = new List<DataRow>();
            if (dtG01.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการจะลบ ก่อนกดปุ่ม Delete (ลบรายการ)", "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            for (int i = 0; i < dtG01.SelectedItems.Count; i++)
            {
                // RowIndex from the grid row is used as the index into the Label table's Rows.
                rows.Add(LabelDataSet.Tables["Label"].Rows[dtG01.GetRow(dtG01.SelectedItems[i].Position).RowIndex]);
            }
            foreach (DataRow row in rows)
            {
                LabelDataSet.Tables["Label"].Rows.Remove(row);
            }
            lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            CalTotalNumLabel();
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            if (dtG01.RowCount == 0)
            {
                MessageBox.Show("กรุณาเพิ่มรายการที่ต้องการจะพิมพ์ Shipping Label\nก่อนกดปุ่ม " + btPrint.Text, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fPrinterSelect fPSct = new fPrinterSelect();
            fPSct.myClass = myClass;
            if (fPSct.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            PrintDocument PD = new PrintDocument();
            PD.PrinterSettings.PrinterName = fPSct.cbPrinter.Text;
            // StandardPrintController prints without the framework's page-progress dialog.
            PD.PrintController = new StandardPrintController();
            PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageShippingLabel);
            m_bFirstPage = true;
            m_iCountRowLabel = 0;
            m_lNumberLeft = 0;
            try
            {
                if (fPSct.cbPrintPreview.Checked)
                {
                    PrintPreviewDialog ppd = new PrintPreviewDialog();
                    ppd.Document = PD;
                    ppd.WindowState = FormWindowState.Maximized;
                    ppd.ShowDialog();
                }
                else
                {
                    PD.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            PD.Dispose();
        }

        /// <summary>
        /// Draws one page of labels, across then down, Number labels a row; the first page starts
        /// at the cell tbStartAt. A label: the name (bold), the address, "Tel." and the comment.
        /// </summary>
        public void PD_PrintPageShippingLabel(object sender, PrintPageEventArgs ev)
        {
            int iAcross = NumLabelAcross(), iDown = NumLabelDown();
            int iCell = 0;
            // Drawing units per cm, assuming the printable area spans the whole page size; the cm
            // fields are multiplied by these.
            float fPixelX = ev.Graphics.VisibleClipBounds.Width / m_fPageWidth;
            float fPixelY = ev.Graphics.VisibleClipBounds.Height / m_fPageHeight;
            DataRow row;
            RectangleF rect;

            if (m_bFirstPage)
            {
                int iStart;
                int.TryParse(tbStartAt.Text, out iStart);
                // Clamped to a valid cell on the page: "3" gives cell 2 (first column, second
                // row); an unreadable entry gives 0 after the clamp; "15" gives 9, the last cell.
                iCell = Math.Max(0, Math.Min(iStart - 1, iAcross * iDown - 1));
                m_bFirstPage = false;
            }
            using (Font fontName = new Font("Microsoft Sans Serif", m_fFontsSize, FontStyle.Bold))
            using (Font font = new Font("Microsoft Sans Serif", m_fFontsSize - 2))
            {
                while (iCell < iAcross * iDown)
                {
                    // Loading the next row uses no cell; continue goes round again, so a row whose
                    // Number is 0 is skipped without printing.
                    if (m_lNumberLeft == 0)
                    {
                        if (m_iCountRowLabel >= dtG01.RowCount) { break; }
                        m_lNumberLeft = Convert.ToInt32(dtG01.GetRow(m_iCountRowLabel).Cells["Number"].Value);
                        m_iCountRowLabel++;
                        continue;
                    }
                    // m_iCountRowLabel has already moved past the row being printed, hence − 1.
                    row = LabelDataSet.Tables["Label"].Rows[dtG01.GetRow(m_iCountRowLabel - 1).RowIndex];
                    // Each label is inset 0.3 cm on every side. Cell 2 on the default layout: x =
                    // 0.29 + 0 × 10.3 + 0.3 = 0.59 cm, y = 0.4 + 1 × 5.7 + 0.3 = 6.4 cm, and the
                    // box is 9.5 × 5.1 cm.
                    rect = new RectangleF(fPixelX * (m_fMarginsLeft + (iCell % iAcross) * (m_fLabelWidth + m_fGapWidth) + 0.3F), fPixelY * (m_fMarginsTop + (iCell / iAcross) * (m_fLabelHeight + m_fGapHeight) + 0.3F), fPixelX * (m_fLabelWidth - 0.6F), fPixelY * (m_fLabelHeight - 0.6F));
                    // The name's wrapped height at the label width sets where the address block
                    // starts, so a long name pushes the rest of the text down.
                    float fNameHeight = ev.Graphics.MeasureString(Convert.ToString(row["CustomerName"]), fontName, (int)rect.Width).Height;
                    ev.Graphics.DrawString(Convert.ToString(row["CustomerName"]), fontName, Brushes.Black, new RectangleF(rect.X, rect.Y, rect.Width, fNameHeight));
                    string strText = Convert.ToString(row["CustomerAddress"]);
                    // The phone and comment lines are added only when they are not blank.
                    if (Convert.ToString(row["CustomerTel"]).Trim() != "") { strText += "\nTel. " + Convert.ToString(row["CustomerTel"]).Trim(); }
                    if (Convert.ToString(row["SellComment"]).Trim() != "") { strText += "\n" + Convert.ToString(row["SellComment"]).Trim(); }
                    ev.Graphics.DrawString(strText, font, Brushes.Black, new RectangleF(rect.X, rect.Y + fNameHeight, rect.Width, rect.Height - fNameHeight));
                    m_lNumberLeft--;
                    iCell++;
                }
            }
            // Another page is requested while the current row still owes labels or rows remain
            // unloaded; a row that ends exactly at the last cell of the page ends the job.
            ev.HasMorePages = m_lNumberLeft > 0 || m_iCountRowLabel < dtG01.RowCount;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

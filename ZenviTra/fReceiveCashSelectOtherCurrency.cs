/*
 * Shows the Currency table of CurrencyDataSet in a read-only grid. On OK, Enter or a double-click,
 * it stores the picked row's index in m_iSelectRowIndex and returns DialogResult.OK; Escape or
 * Cancel close without setting the index. The caller fills CurrencyDataSet, including ID, Name and
 * ExchangeRate columns, before showing the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Picks a currency for cash received in fReceiveCash: lists the copy of fReceiveCash's Currency table and gives back
    /// the picked row's index in it (m_iSelectRowIndex).
    /// </summary>
    public partial class fReceiveCashSelectOtherCurrency : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet CurrencyDataSet = new DataSet();
        /// <summary>
        /// Stays 0 unless a pick succeeds, so the caller should check DialogResult before reading
        /// it.
        /// </summary>
        public int m_iSelectRowIndex = 0;

        public fReceiveCashSelectOtherCurrency()
        {
            InitializeComponent();
        }

        private void fReceiveCashSelectOtherCurrency_Load(object sender, EventArgs e)
        {
            dtG01.SetDataBinding(CurrencyDataSet, "Currency");
            dtG01.RetrieveStructure();
            dtG01.RootTable.Columns["ID"].Visible = false;
            dtG01.RootTable.Columns["Name"].Caption = "ชื่อเงินตรา";
            dtG01.RootTable.Columns["ExchangeRate"].Caption = "Buying Rates (ใช้ตอนรับเงินจากการขายสินค้า)";
            dtG01.RootTable.Columns["ExchangeRate"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            dtG01.AutoSizeColumns();
            dtG01.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            // Enter picks a row only while the grid has focus, so elsewhere the key keeps its
            // normal handling.
            if (msg.WParam.ToInt32() == (int)Keys.Enter && dtG01.Focused)
            {
                OKClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OKClick()
        {
            // An empty table gives no row to pick, so a message asks for one and the form stays
            // open.
            if (dtG01.RowCount > 0)
            {
                m_iSelectRowIndex = dtG01.GetRow(dtG01.Row).RowIndex;
                // Setting DialogResult closes a form shown with ShowDialog.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("กรุณาเลือกเงินต่างประเทศที่ได้รับ ก่อนกดปุ่ม OK !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            OKClick();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

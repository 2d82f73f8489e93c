using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// A scanned serial number that several products carry (fSell, fCNSupplier, fInventoryCount):
    /// lists the caller's MultiProductSerial rows (PN, ProductCode, Barcode, ProductName,
    /// ProductColorID, ProductColorName) and returns the picked row's index in that table as
    /// m_iSelectRowIndex with DialogResult.OK.
    /// </summary>
    public partial class fSellSelectProductFromSerial : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet MultiProductSerialDataSet;
        public string m_strSN = "";
        public int m_iSelectRowIndex = -1;

        public fSellSelectProductFromSerial()
        {
            InitializeComponent();
        }

        private void fSellSelectProductFromSerial_Load(object sender, EventArgs e)
        {
            lbSN.Text = m_strSN;

            dtG01.SetDataBinding(MultiProductSerialDataSet, "MultiProductSerial");
            dtG01.RetrieveStructure();
            dtG01.RootTable.Columns["PN"].Visible = false;
            dtG01.RootTable.Columns["ProductColorID"].Visible = false;
            if (dtG01.RootTable.Columns["SN"] != null)
            {
                dtG01.RootTable.Columns["SN"].Visible = false;
            }
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtG01.RootTable.Columns["ProductColorName"].Visible = false;
            }
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า (Product Name)";
            dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtG01.AutoSizeColumns();
            if (dtG01.RowCount > 0)
            {
                dtG01.Row = 0;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (dtG01.RowCount > 0 && dtG01.Row >= 0)
            {
                // The index in the bound table, whatever the grid's sort, as the callers read it.
                m_iSelectRowIndex = dtG01.GetRow().RowIndex;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการสินค้าที่ต้องการ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            btOK_Click(sender, e);
        }
    }
}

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
            // fInventoryCount's table has no colour columns, and fSell's no SN column.
            foreach (Janus.Windows.GridEX.GridEXColumn column in dtG01.RootTable.Columns)
            {
                switch (column.Key)
                {
                    case "PN":
                    case "ProductColorID":
                    case "SN":
                        column.Visible = false;
                        break;
                    case "ProductCode":
                        column.Caption = "รหัสสินค้า";
                        break;
                    case "Barcode":
                        column.Caption = "Barcode หลัก";
                        break;
                    case "ProductName":
                        column.Caption = "ชื่อสินค้า (Product Name)";
                        break;
                    case "ProductColorName":
                        column.Caption = "สี";
                        column.Visible = myClass.bCanUseProductColorAndSize;
                        break;
                }
            }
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

using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Picks the unit of a product-set line from the unit names (table Unit), or takes a new
    /// name typed in; the caller registers it with MyClass.AddUnitName. Set myClass and
    /// cbUnit.Text before ShowDialog; on OK cbUnit.Text holds the unit.
    /// </summary>
    public partial class fSelectProductUnitSet : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;

        public fSelectProductUnitSet()
        {
            InitializeComponent();
        }

        private void fSelectProductUnitSet_Load(object sender, EventArgs e)
        {
            // Loading the list clears the box, so the caller's unit is put back afterwards.
            string strUnitNow = cbUnit.Text;
            try
            {
                myClass.LoadUnitToComboBox(cbUnit);
            }
            catch (Exception err1)
            {
                MessageBox.Show(err1.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            cbUnit.Text = strUnitNow;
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

        private void cbUnit_Enter(object sender, EventArgs e)
        {
            cbUnit.SelectAll();
        }

        private void cbUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                OKClick();
                e.Handled = true;
            }
        }

        private void OKClick()
        {
            cbUnit.Text = cbUnit.Text.Trim();
            if (cbUnit.Text != "")
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("กรุณาป้อนชื่อหน่วยก่อนกดปุ่ม OK!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbUnit.Focus();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

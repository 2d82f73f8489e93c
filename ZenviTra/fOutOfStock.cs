using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Warning list of a product set's components that are short in stock (fSellProductEdit).
    /// The caller fills lvProduct through the column indexes CPN, cProductName, cNumber (the
    /// number short) and cSUnit, and sets lbProductSetName, lbNumberSet and lbNumberItems.
    /// </summary>
    public partial class fOutOfStock : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;

        public int CPN = 0;
        public int cProductName = 1;
        public int cNumber = 2;
        public int cSUnit = 3;

        public fOutOfStock()
        {
            InitializeComponent();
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
            this.Close();
        }
    }
}

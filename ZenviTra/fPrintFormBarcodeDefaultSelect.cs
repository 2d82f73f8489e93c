using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Picks one of the three preset label layouts that fPrintFormBarcode.btDefault_Click sets up
    /// (cbDefaultPaperSize.SelectedIndex 0: A4 sheet, 1 and 2: barcode-printer rolls of 3 labels
    /// 2.0 or 2.5 cm high); OK returns DialogResult.OK.
    /// </summary>
    public partial class fPrintFormBarcodeDefaultSelect : Form
    {
        public fPrintFormBarcodeDefaultSelect()
        {
            InitializeComponent();
            cbDefaultPaperSize.Items.Add("A4 21.0 x 29.7 cm (Label 4.9 x 3.0 cm)");
            cbDefaultPaperSize.Items.Add("Barcode Printer 10.21 x 2.0 cm (3 Label 3.2 x 2.0 cm)");
            cbDefaultPaperSize.Items.Add("Barcode Printer 10.21 x 2.5 cm (3 Label 3.2 x 2.5 cm)");
            cbDefaultPaperSize.SelectedIndex = 0;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

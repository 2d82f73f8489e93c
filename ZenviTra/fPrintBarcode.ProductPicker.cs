/*
 * Opens the product or product-set picker as a modal dialog and hands it this form, myClass and
 * the login number. The mode numbers are passed on as they stand.
 */
namespace ZenviTra
{
    /// <summary>The product and product-set pickers that add their picks to BarcodeDataSet.</summary>
    public partial class fPrintBarcode
    {
        partial void AddFromProduct()
        {
            fProduct f = new fProduct();
            f.fPPrintBarcode = this;
            f.iMode = 11;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.WindowState = System.Windows.Forms.FormWindowState.Normal;
            // ShowDialog blocks, so the CalTotalNumLabel call in btAddProduct_Click runs only
            // after the picker closes.
            f.ShowDialog();
        }

        partial void AddFromProductSet()
        {
            fProductSet f = new fProductSet();
            f.fPPrintBarcode = this;
            f.iMode = 4;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.WindowState = System.Windows.Forms.FormWindowState.Normal;
            f.ShowDialog();
        }
    }
}

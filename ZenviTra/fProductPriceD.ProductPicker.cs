/*
 * Opens fProduct as a modal dialog in mode 23, handing it this form, the price group ID m_lID,
 * myClass and the login number.
 */
namespace ZenviTra
{
    /// <summary>The product picker of fProductPriceD.</summary>
    public partial class fProductPriceD
    {
        partial void AddFromProduct()
        {
            fProduct f = new fProduct();
            f.fPProductPriceD = this;
            f.iMode = 23;
            f.m_lID = m_lID;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.WindowState = System.Windows.Forms.FormWindowState.Normal;
            f.ShowDialog();
        }
    }
}

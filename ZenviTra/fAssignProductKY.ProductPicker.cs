/*
 * Opens the product list as a modal dialog, giving it this form through whichever typed reference
 * matches its real subclass, plus the connection holder and login number.
 */
namespace ZenviTra
{
    /// <summary>The product picker of the drug-register product lists.</summary>
    public partial class fAssignProductKY
    {
        partial void AddFromProduct(int ProductModeIn)
        {
            fProduct f = new fProduct();
            // For a plain fAssignProductKY instance, all three casts give null.
            f.fPAssignProductKY9 = this as fAssignProductKY9;
            f.fPAssignProductKY10 = this as fAssignProductKY10;
            f.fPAssignProductKY11 = this as fAssignProductKY11;
            f.iMode = ProductModeIn;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.WindowState = System.Windows.Forms.FormWindowState.Normal;
            f.ShowDialog();
        }
    }
}

namespace ZenviTra
{
    /// <summary>The customer list as the picker (iMode 2) that adds customers or shipping addresses to LabelDataSet.</summary>
    public partial class fPrintShippingLabel
    {
        partial void AddFromCustomer()
        {
            fCustomer f = new fCustomer();
            f.fPPrintShippingLabel = this;
            f.iMode = 2;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.WindowState = System.Windows.Forms.FormWindowState.Normal;
            f.ShowDialog();
        }
    }
}

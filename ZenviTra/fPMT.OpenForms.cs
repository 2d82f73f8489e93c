/*
 * Sends each add or edit request to the dialog that matches it and shows that dialog modally. Each
 * dialog receives this form as parent, the mode, the shared myClass object, the login officer
 * number and the row ID.
 */
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>The add / edit forms that fPMT opens.</summary>
    public partial class fPMT
    {
        partial void OpenPMTForm(int iPMTType, int iMode, string strID)
        {
            // Types 1, 2, 13 and 14 share one dialog and types 3 to 5 share another. Every other
            // value, including any number outside 1 to 14, falls through to fPMTAddEditSet3.
            if (iPMTType == 1 || iPMTType == 2 || iPMTType == 13 || iPMTType == 14)
            {
                fPMTAddEditSet1 f = new fPMTAddEditSet1 { fParent = this, iPMTType = iPMTType, iMode = iMode, myClass = myClass, lLoginONumber = lLoginONumber };
                // The ID goes into the dialog's label; Add passes an empty string.
                f.lbID.Text = strID;
                // ShowDialog blocks here until the dialog closes.
                f.ShowDialog();
            }
            else if (iPMTType >= 3 && iPMTType <= 5)
            {
                fPMTAddEditSet2 f = new fPMTAddEditSet2 { fParent = this, iPMTType = iPMTType, iMode = iMode, myClass = myClass, lLoginONumber = lLoginONumber };
                f.lbID.Text = strID;
                f.ShowDialog();
            }
            else
            {
                fPMTAddEditSet3 f = new fPMTAddEditSet3 { fParent = this, iPMTType = iPMTType, iMode = iMode, myClass = myClass, lLoginONumber = lLoginONumber };
                f.lbID.Text = strID;
                f.ShowDialog();
            }
        }

        partial void OpenMPackageForm(int iMode, string strID)
        {
            fPMTMPackageAddEdit f = new fPMTMPackageAddEdit { fParent = this, iMode = iMode, myClass = myClass, lLoginONumber = lLoginONumber };
            f.lbID.Text = strID;
            f.ShowDialog();
        }
    }
}
